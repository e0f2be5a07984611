public partial class GameEntity {

    /// <summary>
    /// A plain cast of the StarTarget slot. No presence check is made, so test hasStarTarget first.
    /// </summary>
    public FishRun.StarTargetComponent starTarget { get { return (FishRun.StarTargetComponent)GetComponent(GameComponentsLookup.StarTarget); } }
    public bool hasStarTarget { get { return HasComponent(GameComponentsLookup.StarTarget); } }

    /// <summary>
    /// Puts a copy of the int into a new component, then attaches it via AddComponent.
    /// </summary>
    public void AddStarTarget(int newValue) {
        var index = GameComponentsLookup.StarTarget;
        var component = (FishRun.StarTargetComponent)CreateComponent(index, typeof(FishRun.StarTargetComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Repeats AddStarTarget's steps but ends in ReplaceComponent instead of AddComponent.
    /// </summary>
    public void ReplaceStarTarget(int newValue) {
        var index = GameComponentsLookup.StarTarget;
        var component = (FishRun.StarTargetComponent)CreateComponent(index, typeof(FishRun.StarTargetComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveStarTarget() {
        RemoveComponent(GameComponentsLookup.StarTarget);
    }
}

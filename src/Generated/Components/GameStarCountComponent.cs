public partial class GameEntity {

    /// <summary>
    /// Reads and casts the StarCount slot without checking for it, so hasStarCount comes first.
    /// </summary>
    public FishRun.StarCountComponent starCount { get { return (FishRun.StarCountComponent)GetComponent(GameComponentsLookup.StarCount); } }
    public bool hasStarCount { get { return HasComponent(GameComponentsLookup.StarCount); } }

    /// <summary>
    /// The int is copied into a component from CreateComponent, which is then attached with
    /// AddComponent.
    /// </summary>
    public void AddStarCount(int newValue) {
        var index = GameComponentsLookup.StarCount;
        var component = (FishRun.StarCountComponent)CreateComponent(index, typeof(FishRun.StarCountComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same construction as AddStarCount. The only difference is the final ReplaceComponent call.
    /// </summary>
    public void ReplaceStarCount(int newValue) {
        var index = GameComponentsLookup.StarCount;
        var component = (FishRun.StarCountComponent)CreateComponent(index, typeof(FishRun.StarCountComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveStarCount() {
        RemoveComponent(GameComponentsLookup.StarCount);
    }
}

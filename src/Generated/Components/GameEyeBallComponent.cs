public partial class GameEntity {

    /// <summary>
    /// Cast getter for the FishRun.EyeBall component; check hasEyeBall before reading it.
    /// </summary>
    public FishRun.EyeBallComponent eyeBall { get { return (FishRun.EyeBallComponent)GetComponent(GameComponentsLookup.EyeBall); } }
    public bool hasEyeBall { get { return HasComponent(GameComponentsLookup.EyeBall); } }

    /// <summary>
    /// Sets value before attaching, so the component holds the FishRun.EyeBall when AddComponent
    /// runs.
    /// </summary>
    public void AddEyeBall(FishRun.EyeBall newValue) {
        var index = GameComponentsLookup.EyeBall;
        var component = (FishRun.EyeBallComponent)CreateComponent(index, typeof(FishRun.EyeBallComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacement goes through a new component and ReplaceComponent, not through writing into the
    /// current one.
    /// </summary>
    public void ReplaceEyeBall(FishRun.EyeBall newValue) {
        var index = GameComponentsLookup.EyeBall;
        var component = (FishRun.EyeBallComponent)CreateComponent(index, typeof(FishRun.EyeBallComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveEyeBall() {
        RemoveComponent(GameComponentsLookup.EyeBall);
    }
}

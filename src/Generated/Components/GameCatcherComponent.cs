public partial class GameEntity {

    /// <summary>
    /// Casts whatever GetComponent returns for the Catcher index, so read it only after hasCatcher
    /// is true.
    /// </summary>
    public FishRun.CatcherComponent catcher { get { return (FishRun.CatcherComponent)GetComponent(GameComponentsLookup.Catcher); } }
    public bool hasCatcher { get { return HasComponent(GameComponentsLookup.Catcher); } }

    public void AddCatcher(GameEntity newValue) {
        var index = GameComponentsLookup.Catcher;
        var component = (FishRun.CatcherComponent)CreateComponent(index, typeof(FishRun.CatcherComponent));
        // The referenced entity is set before AddComponent, so the component already holds it when
        // it is attached.
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a fresh instance exactly as AddCatcher does, then passes it to ReplaceComponent
    /// instead of AddComponent.
    /// </summary>
    public void ReplaceCatcher(GameEntity newValue) {
        var index = GameComponentsLookup.Catcher;
        var component = (FishRun.CatcherComponent)CreateComponent(index, typeof(FishRun.CatcherComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCatcher() {
        RemoveComponent(GameComponentsLookup.Catcher);
    }
}

public partial class GameEntity {

    /// <summary>
    /// There is no guard before the cast, so test hasLevel before reading level.value.
    /// </summary>
    public FishRun.LevelComponent level { get { return (FishRun.LevelComponent)GetComponent(GameComponentsLookup.Level); } }
    public bool hasLevel { get { return HasComponent(GameComponentsLookup.Level); } }

    public void AddLevel(int newValue) {
        var index = GameComponentsLookup.Level;
        var component = (FishRun.LevelComponent)CreateComponent(index, typeof(FishRun.LevelComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// The int goes into the component that CreateComponent returns, and ReplaceComponent attaches
    /// it. AddLevel uses the same steps with AddComponent for an entity without a Level component.
    /// </summary>
    public void ReplaceLevel(int newValue) {
        var index = GameComponentsLookup.Level;
        var component = (FishRun.LevelComponent)CreateComponent(index, typeof(FishRun.LevelComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLevel() {
        RemoveComponent(GameComponentsLookup.Level);
    }
}

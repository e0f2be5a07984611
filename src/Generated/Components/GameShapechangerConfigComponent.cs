public partial class GameEntity {

    /// <summary>
    /// The getter casts the ShapechangerConfig slot without checking for it, so guard reads with
    /// hasShapechangerConfig.
    /// </summary>
    public FishRun.ShapechangerConfigComponent shapechangerConfig { get { return (FishRun.ShapechangerConfigComponent)GetComponent(GameComponentsLookup.ShapechangerConfig); } }
    public bool hasShapechangerConfig { get { return HasComponent(GameComponentsLookup.ShapechangerConfig); } }

    /// <summary>
    /// Obtains a component for the ShapechangerConfig index and type, assigns the config, and only
    /// then attaches it with AddComponent, so the component holds its value when added.
    /// </summary>
    public void AddShapechangerConfig(Config.ShapechangerConfig newValue) {
        var index = GameComponentsLookup.ShapechangerConfig;
        var component = (FishRun.ShapechangerConfigComponent)CreateComponent(index, typeof(FishRun.ShapechangerConfigComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds the component exactly as AddShapechangerConfig does. The one difference is the final
    /// ReplaceComponent call.
    /// </summary>
    public void ReplaceShapechangerConfig(Config.ShapechangerConfig newValue) {
        var index = GameComponentsLookup.ShapechangerConfig;
        var component = (FishRun.ShapechangerConfigComponent)CreateComponent(index, typeof(FishRun.ShapechangerConfigComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveShapechangerConfig() {
        RemoveComponent(GameComponentsLookup.ShapechangerConfig);
    }
}

public partial class GameEntity {

    /// <summary>
    /// Throws when the entity lacks WorldConfig; hasWorldConfig tells whether reading is possible.
    /// </summary>
    public FishRun.WorldConfigComponent worldConfig { get { return (FishRun.WorldConfigComponent)GetComponent(GameComponentsLookup.WorldConfig); } }
    public bool hasWorldConfig { get { return HasComponent(GameComponentsLookup.WorldConfig); } }

    /// <summary>
    /// Stores the WorldConfig reference unchanged; AddComponent throws on an entity that already
    /// has one.
    /// </summary>
    public void AddWorldConfig(WorldConfig newValue) {
        var index = GameComponentsLookup.WorldConfig;
        var component = (FishRun.WorldConfigComponent)CreateComponent(index, typeof(FishRun.WorldConfigComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Use this on an entity that may already hold a config: it adds when absent, replaces when
    /// present and pools the old component.
    /// </summary>
    public void ReplaceWorldConfig(WorldConfig newValue) {
        var index = GameComponentsLookup.WorldConfig;
        var component = (FishRun.WorldConfigComponent)CreateComponent(index, typeof(FishRun.WorldConfigComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveWorldConfig() {
        RemoveComponent(GameComponentsLookup.WorldConfig);
    }
}

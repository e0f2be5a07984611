public partial class GameEntity {

    /// <summary>
    /// Returns the component at the CreepConfig index cast to its concrete type; guard the read
    /// with hasCreepConfig.
    /// </summary>
    public FishRun.CreepConfigComponent creepConfig { get { return (FishRun.CreepConfigComponent)GetComponent(GameComponentsLookup.CreepConfig); } }
    public bool hasCreepConfig { get { return HasComponent(GameComponentsLookup.CreepConfig); } }

    /// <summary>
    /// Takes a Config.CreepConfig and puts it in value before attaching, so the component is never
    /// added without its config.
    /// </summary>
    public void AddCreepConfig(Config.CreepConfig newValue) {
        var index = GameComponentsLookup.CreepConfig;
        var component = (FishRun.CreepConfigComponent)CreateComponent(index, typeof(FishRun.CreepConfigComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCreepConfig(Config.CreepConfig newValue) {
        var index = GameComponentsLookup.CreepConfig;
        var component = (FishRun.CreepConfigComponent)CreateComponent(index, typeof(FishRun.CreepConfigComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes only the component; the Config.CreepConfig object it referenced is left as it is.
    /// </summary>
    public void RemoveCreepConfig() {
        RemoveComponent(GameComponentsLookup.CreepConfig);
    }
}

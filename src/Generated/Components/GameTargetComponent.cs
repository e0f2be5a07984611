public partial class GameEntity {

    /// <summary>
    /// Reads the stored Target component. Entitas's GetComponent throws when the entity has none,
    /// so check hasTarget first.
    /// </summary>
    public FishRun.TargetComponent target { get { return (FishRun.TargetComponent)GetComponent(GameComponentsLookup.Target); } }
    public bool hasTarget { get { return HasComponent(GameComponentsLookup.Target); } }

    /// <summary>
    /// Stores a reference to another entity, not a copy. AddComponent throws if Target is already
    /// present, so use ReplaceTarget for an entity that may have one.
    /// </summary>
    public void AddTarget(GameEntity newValue) {
        var index = GameComponentsLookup.Target;
        var component = (FishRun.TargetComponent)CreateComponent(index, typeof(FishRun.TargetComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTarget(GameEntity newValue) {
        var index = GameComponentsLookup.Target;
        var component = (FishRun.TargetComponent)CreateComponent(index, typeof(FishRun.TargetComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTarget() {
        RemoveComponent(GameComponentsLookup.Target);
    }
}

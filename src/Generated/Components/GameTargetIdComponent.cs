public partial class GameEntity {

    public TargetIdComponent targetId { get { return (TargetIdComponent)GetComponent(GameComponentsLookup.TargetId); } }
    public bool hasTargetId { get { return HasComponent(GameComponentsLookup.TargetId); } }

    /// <summary>
    /// Takes a component from this index's pool, or a new one, sets value, then attaches it.
    /// AddComponent throws if TargetId is already present.
    /// </summary>
    public void AddTargetId(int newValue) {
        var index = GameComponentsLookup.TargetId;
        var component = (TargetIdComponent)CreateComponent(index, typeof(TargetIdComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds the component when it is absent and swaps it in when present, returning the old
    /// instance to the pool, so it works whether or not a TargetId exists.
    /// </summary>
    public void ReplaceTargetId(int newValue) {
        var index = GameComponentsLookup.TargetId;
        var component = (TargetIdComponent)CreateComponent(index, typeof(TargetIdComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTargetId() {
        RemoveComponent(GameComponentsLookup.TargetId);
    }
}

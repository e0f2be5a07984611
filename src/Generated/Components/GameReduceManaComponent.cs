public partial class GameEntity {

    /// <summary>
    /// The getter casts the ReduceMana slot and makes no presence check. Test hasReduceMana first.
    /// </summary>
    public ReduceManaComponent reduceMana { get { return (ReduceManaComponent)GetComponent(GameComponentsLookup.ReduceMana); } }
    public bool hasReduceMana { get { return HasComponent(GameComponentsLookup.ReduceMana); } }

    /// <summary>
    /// The int is copied into a new component from CreateComponent, which AddComponent then
    /// attaches.
    /// </summary>
    public void AddReduceMana(int newValue) {
        var index = GameComponentsLookup.ReduceMana;
        var component = (ReduceManaComponent)CreateComponent(index, typeof(ReduceManaComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Follows AddReduceMana step for step but finishes with ReplaceComponent.
    /// </summary>
    public void ReplaceReduceMana(int newValue) {
        var index = GameComponentsLookup.ReduceMana;
        var component = (ReduceManaComponent)CreateComponent(index, typeof(ReduceManaComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveReduceMana() {
        RemoveComponent(GameComponentsLookup.ReduceMana);
    }
}

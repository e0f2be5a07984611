public partial class GameEntity {

    /// <summary>
    /// Casts the TailSlot slot without checking for it, so hasTailSlot should be tested first.
    /// </summary>
    public FishRun.TailSlotComponent tailSlot { get { return (FishRun.TailSlotComponent)GetComponent(GameComponentsLookup.TailSlot); } }
    public bool hasTailSlot { get { return HasComponent(GameComponentsLookup.TailSlot); } }

    /// <summary>
    /// GameEntity is a class, so this stores a reference to the other entity rather than a copy of
    /// it.
    /// </summary>
    public void AddTailSlot(GameEntity newValue) {
        var index = GameComponentsLookup.TailSlot;
        var component = (FishRun.TailSlotComponent)CreateComponent(index, typeof(FishRun.TailSlotComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same construction as AddTailSlot, ending in ReplaceComponent rather than AddComponent.
    /// </summary>
    public void ReplaceTailSlot(GameEntity newValue) {
        var index = GameComponentsLookup.TailSlot;
        var component = (FishRun.TailSlotComponent)CreateComponent(index, typeof(FishRun.TailSlotComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTailSlot() {
        RemoveComponent(GameComponentsLookup.TailSlot);
    }
}

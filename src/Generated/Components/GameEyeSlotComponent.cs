public partial class GameEntity {

    /// <summary>
    /// Casts the stored component; check hasEyeSlot first.
    /// </summary>
    public FishRun.EyeSlotComponent eyeSlot { get { return (FishRun.EyeSlotComponent)GetComponent(GameComponentsLookup.EyeSlot); } }
    public bool hasEyeSlot { get { return HasComponent(GameComponentsLookup.EyeSlot); } }

    /// <summary>
    /// The value is a reference to another GameEntity, assigned before AddComponent attaches the
    /// component.
    /// </summary>
    public void AddEyeSlot(GameEntity newValue) {
        var index = GameComponentsLookup.EyeSlot;
        var component = (FishRun.EyeSlotComponent)CreateComponent(index, typeof(FishRun.EyeSlotComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace puts a new component holding the given entity in place through ReplaceComponent.
    /// </summary>
    public void ReplaceEyeSlot(GameEntity newValue) {
        var index = GameComponentsLookup.EyeSlot;
        var component = (FishRun.EyeSlotComponent)CreateComponent(index, typeof(FishRun.EyeSlotComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes only this component; the referenced entity is not changed.
    /// </summary>
    public void RemoveEyeSlot() {
        RemoveComponent(GameComponentsLookup.EyeSlot);
    }
}

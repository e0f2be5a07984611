public partial class GameEntity {

    /// <summary>
    /// Returns the component whose value is another GameEntity; throws when WeaponSlot is absent.
    /// </summary>
    public FishRun.WeaponSlotComponent weaponSlot { get { return (FishRun.WeaponSlotComponent)GetComponent(GameComponentsLookup.WeaponSlot); } }
    public bool hasWeaponSlot { get { return HasComponent(GameComponentsLookup.WeaponSlot); } }

    /// <summary>
    /// Holds a reference to the other entity. Nothing here tracks whether that entity is later
    /// destroyed.
    /// </summary>
    public void AddWeaponSlot(GameEntity newValue) {
        var index = GameComponentsLookup.WeaponSlot;
        var component = (FishRun.WeaponSlotComponent)CreateComponent(index, typeof(FishRun.WeaponSlotComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or replaces the slot, pooling the previous component.
    /// </summary>
    public void ReplaceWeaponSlot(GameEntity newValue) {
        var index = GameComponentsLookup.WeaponSlot;
        var component = (FishRun.WeaponSlotComponent)CreateComponent(index, typeof(FishRun.WeaponSlotComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws if no slot is attached.
    /// </summary>
    public void RemoveWeaponSlot() {
        RemoveComponent(GameComponentsLookup.WeaponSlot);
    }
}

public partial class GameEntity {

    public FishRun.HeadSlotComponent headSlot { get { return (FishRun.HeadSlotComponent)GetComponent(GameComponentsLookup.HeadSlot); } }
    public bool hasHeadSlot { get { return HasComponent(GameComponentsLookup.HeadSlot); } }

    /// <summary>
    /// Stores a reference to another GameEntity, not a copy, so the slot reflects that entity's
    /// later changes.
    /// </summary>
    public void AddHeadSlot(GameEntity newValue) {
        var index = GameComponentsLookup.HeadSlot;
        var component = (FishRun.HeadSlotComponent)CreateComponent(index, typeof(FishRun.HeadSlotComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// The attached component's value is never written here. newValue goes into the object that
    /// CreateComponent returns and reaches the entity only through ReplaceComponent.
    /// </summary>
    public void ReplaceHeadSlot(GameEntity newValue) {
        var index = GameComponentsLookup.HeadSlot;
        var component = (FishRun.HeadSlotComponent)CreateComponent(index, typeof(FishRun.HeadSlotComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHeadSlot() {
        RemoveComponent(GameComponentsLookup.HeadSlot);
    }
}

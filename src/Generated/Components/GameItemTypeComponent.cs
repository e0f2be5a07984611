public partial class GameEntity {

    /// <summary>
    /// Reads the attached component by cast alone, so callers test hasItemType before using
    /// itemType.value.
    /// </summary>
    public FishRun.ItemTypeComponent itemType { get { return (FishRun.ItemTypeComponent)GetComponent(GameComponentsLookup.ItemType); } }
    public bool hasItemType { get { return HasComponent(GameComponentsLookup.ItemType); } }

    /// <summary>
    /// Sets the value on the component that CreateComponent returns, then attaches it.
    /// ReplaceItemType repeats these steps with ReplaceComponent and never writes into the old
    /// component.
    /// </summary>
    public void AddItemType(ItemEnumType newValue) {
        var index = GameComponentsLookup.ItemType;
        var component = (FishRun.ItemTypeComponent)CreateComponent(index, typeof(FishRun.ItemTypeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceItemType(ItemEnumType newValue) {
        var index = GameComponentsLookup.ItemType;
        var component = (FishRun.ItemTypeComponent)CreateComponent(index, typeof(FishRun.ItemTypeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveItemType() {
        RemoveComponent(GameComponentsLookup.ItemType);
    }
}

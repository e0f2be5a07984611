public partial class GameEntity {

    /// <summary>
    /// itemConfigId holds an int while itemConfig holds a Config.ItemConfig. They are separate
    /// components with their own lookup indices, and nothing in these methods keeps them in step.
    /// </summary>
    public FishRun.ItemConfigIdComponent itemConfigId { get { return (FishRun.ItemConfigIdComponent)GetComponent(GameComponentsLookup.ItemConfigId); } }
    public bool hasItemConfigId { get { return HasComponent(GameComponentsLookup.ItemConfigId); } }

    public void AddItemConfigId(int newValue) {
        var index = GameComponentsLookup.ItemConfigId;
        var component = (FishRun.ItemConfigIdComponent)CreateComponent(index, typeof(FishRun.ItemConfigIdComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// The int is copied into a component built by CreateComponent and then handed to
    /// ReplaceComponent. The value of the component attached before is not written.
    /// </summary>
    public void ReplaceItemConfigId(int newValue) {
        var index = GameComponentsLookup.ItemConfigId;
        var component = (FishRun.ItemConfigIdComponent)CreateComponent(index, typeof(FishRun.ItemConfigIdComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveItemConfigId() {
        RemoveComponent(GameComponentsLookup.ItemConfigId);
    }
}

public partial class GameEntity {

    /// <summary>
    /// There is no check before the cast, so read itemConfig only when hasItemConfig is true.
    /// </summary>
    public FishRun.ItemConfigComponent itemConfig { get { return (FishRun.ItemConfigComponent)GetComponent(GameComponentsLookup.ItemConfig); } }
    public bool hasItemConfig { get { return HasComponent(GameComponentsLookup.ItemConfig); } }

    /// <summary>
    /// newValue is written into the component from CreateComponent. AddItemConfig attaches it with
    /// AddComponent, while ReplaceItemConfig hands it to ReplaceComponent, and that is the only
    /// difference between the two.
    /// </summary>
    public void AddItemConfig(Config.ItemConfig newValue) {
        var index = GameComponentsLookup.ItemConfig;
        var component = (FishRun.ItemConfigComponent)CreateComponent(index, typeof(FishRun.ItemConfigComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceItemConfig(Config.ItemConfig newValue) {
        var index = GameComponentsLookup.ItemConfig;
        var component = (FishRun.ItemConfigComponent)CreateComponent(index, typeof(FishRun.ItemConfigComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveItemConfig() {
        RemoveComponent(GameComponentsLookup.ItemConfig);
    }
}

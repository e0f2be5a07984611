public partial class GameEntity {

    /// <summary>
    /// asset and hasAsset share GameComponentsLookup.Asset; the component's value is a string.
    /// </summary>
    public FishRun.AssetComponent asset { get { return (FishRun.AssetComponent)GetComponent(GameComponentsLookup.Asset); } }
    public bool hasAsset { get { return HasComponent(GameComponentsLookup.Asset); } }

    /// <summary>
    /// Takes an instance from CreateComponent for the Asset index, sets value to newValue, then
    /// attaches it with AddComponent.
    /// </summary>
    public void AddAsset(string newValue) {
        var index = GameComponentsLookup.Asset;
        var component = (FishRun.AssetComponent)CreateComponent(index, typeof(FishRun.AssetComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Uses the same filling step as AddAsset but ends in ReplaceComponent.
    /// </summary>
    public void ReplaceAsset(string newValue) {
        var index = GameComponentsLookup.Asset;
        var component = (FishRun.AssetComponent)CreateComponent(index, typeof(FishRun.AssetComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAsset() {
        RemoveComponent(GameComponentsLookup.Asset);
    }
}

public partial class GameEntity {

    /// <summary>
    /// There is no presence check before the cast, so test hasMaxLevel first.
    /// </summary>
    public FishRun.MaxLevelComponent maxLevel { get { return (FishRun.MaxLevelComponent)GetComponent(GameComponentsLookup.MaxLevel); } }
    public bool hasMaxLevel { get { return HasComponent(GameComponentsLookup.MaxLevel); } }

    public void AddMaxLevel(int newValue) {
        var index = GameComponentsLookup.MaxLevel;
        var component = (FishRun.MaxLevelComponent)CreateComponent(index, typeof(FishRun.MaxLevelComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// The int is stored without being compared to level. MaxLevel and Level are separate
    /// components, and nothing in these methods ties one to the other.
    /// </summary>
    public void ReplaceMaxLevel(int newValue) {
        var index = GameComponentsLookup.MaxLevel;
        var component = (FishRun.MaxLevelComponent)CreateComponent(index, typeof(FishRun.MaxLevelComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMaxLevel() {
        RemoveComponent(GameComponentsLookup.MaxLevel);
    }
}

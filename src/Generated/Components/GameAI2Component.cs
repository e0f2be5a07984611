public partial class GameEntity {

    /// <summary>
    /// aI2 casts whatever is stored at the GameComponentsLookup.AI2 index to AI2Component, and
    /// hasAI2 queries that same index, so both follow that one lookup value.
    /// </summary>
    public FishRun.AI2Component aI2 { get { return (FishRun.AI2Component)GetComponent(GameComponentsLookup.AI2); } }
    public bool hasAI2 { get { return HasComponent(GameComponentsLookup.AI2); } }

    public void AddAI2(FishRun.AIParam2 newValue) {
        var index = GameComponentsLookup.AI2;
        var component = (FishRun.AI2Component)CreateComponent(index, typeof(FishRun.AI2Component));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a new component holding newValue rather than writing into the current one, then
    /// passes it to ReplaceComponent.
    /// </summary>
    public void ReplaceAI2(FishRun.AIParam2 newValue) {
        var index = GameComponentsLookup.AI2;
        var component = (FishRun.AI2Component)CreateComponent(index, typeof(FishRun.AI2Component));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAI2() {
        RemoveComponent(GameComponentsLookup.AI2);
    }
}

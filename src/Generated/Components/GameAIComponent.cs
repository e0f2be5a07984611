public partial class GameEntity {

    /// <summary>
    /// aI and hasAI both read the GameComponentsLookup.AI index; aI casts its component to
    /// AIComponent, which holds an AIParam.
    /// </summary>
    public FishRun.AIComponent aI { get { return (FishRun.AIComponent)GetComponent(GameComponentsLookup.AI); } }
    public bool hasAI { get { return HasComponent(GameComponentsLookup.AI); } }

    public void AddAI(FishRun.AIParam newValue) {
        var index = GameComponentsLookup.AI;
        var component = (FishRun.AIComponent)CreateComponent(index, typeof(FishRun.AIComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Follows the same steps as AddAI, a fresh component filled with newValue, but the last call
    /// is ReplaceComponent instead of AddComponent.
    /// </summary>
    public void ReplaceAI(FishRun.AIParam newValue) {
        var index = GameComponentsLookup.AI;
        var component = (FishRun.AIComponent)CreateComponent(index, typeof(FishRun.AIComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAI() {
        RemoveComponent(GameComponentsLookup.AI);
    }
}

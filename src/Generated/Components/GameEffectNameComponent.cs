public partial class GameEntity {

    /// <summary>
    /// Cast getter; the name string is effectName.value, readable once hasEffectName is true.
    /// </summary>
    public FishRun.EffectNameComponent effectName { get { return (FishRun.EffectNameComponent)GetComponent(GameComponentsLookup.EffectName); } }
    public bool hasEffectName { get { return HasComponent(GameComponentsLookup.EffectName); } }

    /// <summary>
    /// The string is stored as passed, with no null or empty check.
    /// </summary>
    public void AddEffectName(string newValue) {
        var index = GameComponentsLookup.EffectName;
        var component = (FishRun.EffectNameComponent)CreateComponent(index, typeof(FishRun.EffectNameComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacing builds and fills a new component, then ReplaceComponent swaps it in, so the name
    /// can change without removing the component first.
    /// </summary>
    public void ReplaceEffectName(string newValue) {
        var index = GameComponentsLookup.EffectName;
        var component = (FishRun.EffectNameComponent)CreateComponent(index, typeof(FishRun.EffectNameComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveEffectName() {
        RemoveComponent(GameComponentsLookup.EffectName);
    }
}

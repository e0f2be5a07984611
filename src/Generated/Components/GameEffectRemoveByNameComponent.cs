public partial class GameEntity {

    /// <summary>
    /// Reads the component at the EffectRemoveByName index through a cast; check
    /// hasEffectRemoveByName before reading its value.
    /// </summary>
    public FishRun.EffectRemoveByNameComponent effectRemoveByName { get { return (FishRun.EffectRemoveByNameComponent)GetComponent(GameComponentsLookup.EffectRemoveByName); } }
    public bool hasEffectRemoveByName { get { return HasComponent(GameComponentsLookup.EffectRemoveByName); } }

    /// <summary>
    /// The string goes into value before AddComponent, so the component is complete when it is
    /// attached.
    /// </summary>
    public void AddEffectRemoveByName(string newValue) {
        var index = GameComponentsLookup.EffectRemoveByName;
        var component = (FishRun.EffectRemoveByNameComponent)CreateComponent(index, typeof(FishRun.EffectRemoveByNameComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace creates a new component holding the string and gives it to ReplaceComponent rather
    /// than editing the attached one.
    /// </summary>
    public void ReplaceEffectRemoveByName(string newValue) {
        var index = GameComponentsLookup.EffectRemoveByName;
        var component = (FishRun.EffectRemoveByNameComponent)CreateComponent(index, typeof(FishRun.EffectRemoveByNameComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveEffectRemoveByName() {
        RemoveComponent(GameComponentsLookup.EffectRemoveByName);
    }
}

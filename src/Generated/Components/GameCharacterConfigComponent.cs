public partial class GameEntity {

    /// <summary>
    /// Typed access to the stored config; the cast assumes the component exists, which
    /// hasCharacterConfig reports.
    /// </summary>
    public FishRun.CharacterConfigComponent characterConfig { get { return (FishRun.CharacterConfigComponent)GetComponent(GameComponentsLookup.CharacterConfig); } }
    public bool hasCharacterConfig { get { return HasComponent(GameComponentsLookup.CharacterConfig); } }

    /// <summary>
    /// Each call takes an instance from CreateComponent for this index, fills value, and attaches
    /// it; Add and Replace differ only in the final call.
    /// </summary>
    public void AddCharacterConfig(Config.FishConfig newValue) {
        var index = GameComponentsLookup.CharacterConfig;
        var component = (FishRun.CharacterConfigComponent)CreateComponent(index, typeof(FishRun.CharacterConfigComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCharacterConfig(Config.FishConfig newValue) {
        var index = GameComponentsLookup.CharacterConfig;
        var component = (FishRun.CharacterConfigComponent)CreateComponent(index, typeof(FishRun.CharacterConfigComponent));
        component.value = newValue;
        // ReplaceComponent swaps in the new instance, so the config can change without a separate
        // remove and add.
        ReplaceComponent(index, component);
    }

    public void RemoveCharacterConfig() {
        RemoveComponent(GameComponentsLookup.CharacterConfig);
    }
}

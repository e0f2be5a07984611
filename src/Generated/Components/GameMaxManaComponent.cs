public partial class GameEntity {

    /// <summary>
    /// The accessor casts directly; hasMaxMana tells whether a MaxMana component is present.
    /// </summary>
    public FishRun.MaxManaComponent maxMana { get { return (FishRun.MaxManaComponent)GetComponent(GameComponentsLookup.MaxMana); } }
    public bool hasMaxMana { get { return HasComponent(GameComponentsLookup.MaxMana); } }

    public void AddMaxMana(int newValue) {
        var index = GameComponentsLookup.MaxMana;
        var component = (FishRun.MaxManaComponent)CreateComponent(index, typeof(FishRun.MaxManaComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Writes the int into a fresh component and replaces the attached one. No check against mana
    /// or minMana is made, so a maximum below the current mana is stored as given.
    /// </summary>
    public void ReplaceMaxMana(int newValue) {
        var index = GameComponentsLookup.MaxMana;
        var component = (FishRun.MaxManaComponent)CreateComponent(index, typeof(FishRun.MaxManaComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMaxMana() {
        RemoveComponent(GameComponentsLookup.MaxMana);
    }
}

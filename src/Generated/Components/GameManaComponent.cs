public partial class GameEntity {

    /// <summary>
    /// Cast without a presence check; read mana.value only after hasMana is true.
    /// </summary>
    public FishRun.ManaComponent mana { get { return (FishRun.ManaComponent)GetComponent(GameComponentsLookup.Mana); } }
    public bool hasMana { get { return HasComponent(GameComponentsLookup.Mana); } }

    public void AddMana(int newValue) {
        var index = GameComponentsLookup.Mana;
        var component = (FishRun.ManaComponent)CreateComponent(index, typeof(FishRun.ManaComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Nothing here checks the int against MinMana or MaxMana. Those are separate components, and
    /// any range is left to the caller; the value goes into a fresh component that is then replaced
    /// in.
    /// </summary>
    public void ReplaceMana(int newValue) {
        var index = GameComponentsLookup.Mana;
        var component = (FishRun.ManaComponent)CreateComponent(index, typeof(FishRun.ManaComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMana() {
        RemoveComponent(GameComponentsLookup.Mana);
    }
}

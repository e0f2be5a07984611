public partial class GameEntity {

    /// <summary>
    /// As with maxMana, read this only after hasMinMana is true, because the cast has no guard.
    /// </summary>
    public FishRun.MinManaComponent minMana { get { return (FishRun.MinManaComponent)GetComponent(GameComponentsLookup.MinMana); } }
    public bool hasMinMana { get { return HasComponent(GameComponentsLookup.MinMana); } }

    public void AddMinMana(int newValue) {
        var index = GameComponentsLookup.MinMana;
        var component = (FishRun.MinManaComponent)CreateComponent(index, typeof(FishRun.MinManaComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// The int is copied into a component from CreateComponent and swapped in by ReplaceComponent.
    /// It is not compared with maxMana, so a minimum above the maximum is kept as is.
    /// </summary>
    public void ReplaceMinMana(int newValue) {
        var index = GameComponentsLookup.MinMana;
        var component = (FishRun.MinManaComponent)CreateComponent(index, typeof(FishRun.MinManaComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMinMana() {
        RemoveComponent(GameComponentsLookup.MinMana);
    }
}

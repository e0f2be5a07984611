public partial class GameEntity {

    /// <summary>
    /// The getter casts the StartSoulMana slot without checking presence. Guard reads with
    /// hasStartSoulMana.
    /// </summary>
    public FishRun.StartSoulManaComponent startSoulMana { get { return (FishRun.StartSoulManaComponent)GetComponent(GameComponentsLookup.StartSoulMana); } }
    public bool hasStartSoulMana { get { return HasComponent(GameComponentsLookup.StartSoulMana); } }

    /// <summary>
    /// The float is copied into a component obtained from CreateComponent for this index and type,
    /// and the filled component is then attached with AddComponent.
    /// </summary>
    public void AddStartSoulMana(float newValue) {
        var index = GameComponentsLookup.StartSoulMana;
        var component = (FishRun.StartSoulManaComponent)CreateComponent(index, typeof(FishRun.StartSoulManaComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same build as AddStartSoulMana, passed to ReplaceComponent instead of AddComponent.
    /// </summary>
    public void ReplaceStartSoulMana(float newValue) {
        var index = GameComponentsLookup.StartSoulMana;
        var component = (FishRun.StartSoulManaComponent)CreateComponent(index, typeof(FishRun.StartSoulManaComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveStartSoulMana() {
        RemoveComponent(GameComponentsLookup.StartSoulMana);
    }
}

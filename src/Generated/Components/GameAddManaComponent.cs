public partial class GameEntity {

    /// <summary>
    /// addMana casts the component at the AddMana lookup index; its value is the float passed to
    /// AddAddMana or ReplaceAddMana.
    /// </summary>
    public FishRun.AddManaComponent addMana { get { return (FishRun.AddManaComponent)GetComponent(GameComponentsLookup.AddMana); } }
    public bool hasAddMana { get { return HasComponent(GameComponentsLookup.AddMana); } }

    public void AddAddMana(float newValue) {
        var index = GameComponentsLookup.AddMana;
        var component = (FishRun.AddManaComponent)CreateComponent(index, typeof(FishRun.AddManaComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Fills a newly created component with newValue and passes it to ReplaceComponent; this method
    /// does not touch the previous component object.
    /// </summary>
    public void ReplaceAddMana(float newValue) {
        var index = GameComponentsLookup.AddMana;
        var component = (FishRun.AddManaComponent)CreateComponent(index, typeof(FishRun.AddManaComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAddMana() {
        RemoveComponent(GameComponentsLookup.AddMana);
    }
}

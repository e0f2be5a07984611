public partial class GameEntity {

    /// <summary>
    /// Separate from mana: reading or changing lossMana does not touch the Mana component, because
    /// each uses its own lookup index.
    /// </summary>
    public FishRun.LossManaComponent lossMana { get { return (FishRun.LossManaComponent)GetComponent(GameComponentsLookup.LossMana); } }
    public bool hasLossMana { get { return HasComponent(GameComponentsLookup.LossMana); } }

    public void AddLossMana(int newValue) {
        var index = GameComponentsLookup.LossMana;
        var component = (FishRun.LossManaComponent)CreateComponent(index, typeof(FishRun.LossManaComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// The int is written into a new component from CreateComponent, and ReplaceComponent attaches
    /// it. AddLossMana differs only in calling AddComponent.
    /// </summary>
    public void ReplaceLossMana(int newValue) {
        var index = GameComponentsLookup.LossMana;
        var component = (FishRun.LossManaComponent)CreateComponent(index, typeof(FishRun.LossManaComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLossMana() {
        RemoveComponent(GameComponentsLookup.LossMana);
    }
}

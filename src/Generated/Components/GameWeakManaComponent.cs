public partial class GameEntity {

    /// <summary>
    /// Throws if the entity lacks WeakMana; check hasWeakMana before reading value.
    /// </summary>
    public FishRun.WeakManaComponent weakMana { get { return (FishRun.WeakManaComponent)GetComponent(GameComponentsLookup.WeakMana); } }
    public bool hasWeakMana { get { return HasComponent(GameComponentsLookup.WeakMana); } }

    /// <summary>
    /// Attaches a new or pooled component holding the int; throws if WeakMana is already there.
    /// </summary>
    public void AddWeakMana(int newValue) {
        var index = GameComponentsLookup.WeakMana;
        var component = (FishRun.WeakManaComponent)CreateComponent(index, typeof(FishRun.WeakManaComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Use this for later changes to the count so that watchers of WeakMana are notified; editing
    /// value in place raises no event.
    /// </summary>
    public void ReplaceWeakMana(int newValue) {
        var index = GameComponentsLookup.WeakMana;
        var component = (FishRun.WeakManaComponent)CreateComponent(index, typeof(FishRun.WeakManaComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveWeakMana() {
        RemoveComponent(GameComponentsLookup.WeakMana);
    }
}

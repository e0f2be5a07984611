public partial class GameEntity {

    /// <summary>
    /// The getter casts the SpellId slot without checking presence, so guard it with hasSpellId.
    /// </summary>
    public FishRun.SpellIdComponent spellId { get { return (FishRun.SpellIdComponent)GetComponent(GameComponentsLookup.SpellId); } }
    public bool hasSpellId { get { return HasComponent(GameComponentsLookup.SpellId); } }

    /// <summary>
    /// Copies the int into a new component and attaches it with AddComponent once the value is set.
    /// </summary>
    public void AddSpellId(int newValue) {
        var index = GameComponentsLookup.SpellId;
        var component = (FishRun.SpellIdComponent)CreateComponent(index, typeof(FishRun.SpellIdComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds the component as AddSpellId does and passes it to ReplaceComponent instead of
    /// AddComponent.
    /// </summary>
    public void ReplaceSpellId(int newValue) {
        var index = GameComponentsLookup.SpellId;
        var component = (FishRun.SpellIdComponent)CreateComponent(index, typeof(FishRun.SpellIdComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSpellId() {
        RemoveComponent(GameComponentsLookup.SpellId);
    }
}

public partial class GameEntity {

    /// <summary>
    /// The getter casts the stored component and has no presence check of its own; pair it with
    /// hasCaughter.
    /// </summary>
    public FishRun.CaughterComponent caughter { get { return (FishRun.CaughterComponent)GetComponent(GameComponentsLookup.Caughter); } }
    public bool hasCaughter { get { return HasComponent(GameComponentsLookup.Caughter); } }

    public void AddCaughter(GameEntity newValue) {
        var index = GameComponentsLookup.Caughter;
        var component = (FishRun.CaughterComponent)CreateComponent(index, typeof(FishRun.CaughterComponent));
        // Stores a reference to another GameEntity; the value is assigned before the component is
        // attached.
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceCaughter(GameEntity newValue) {
        var index = GameComponentsLookup.Caughter;
        var component = (FishRun.CaughterComponent)CreateComponent(index, typeof(FishRun.CaughterComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the component at the Caughter index; the referenced entity itself is not touched
    /// here.
    /// </summary>
    public void RemoveCaughter() {
        RemoveComponent(GameComponentsLookup.Caughter);
    }
}

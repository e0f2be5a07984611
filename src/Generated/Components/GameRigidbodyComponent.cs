public partial class GameEntity {

    /// <summary>
    /// Casts the Rigidbody slot without checking for it, so use hasRigidbody before reading.
    /// </summary>
    public FishRun.RigidbodyComponent rigidbody { get { return (FishRun.RigidbodyComponent)GetComponent(GameComponentsLookup.Rigidbody); } }
    public bool hasRigidbody { get { return HasComponent(GameComponentsLookup.Rigidbody); } }

    /// <summary>
    /// Keeps the value as an IRigidbody interface reference, so the component points at the
    /// caller's object instead of holding a copy of it.
    /// </summary>
    public void AddRigidbody(IRigidbody newValue) {
        var index = GameComponentsLookup.Rigidbody;
        var component = (FishRun.RigidbodyComponent)CreateComponent(index, typeof(FishRun.RigidbodyComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Creates and fills the component just as AddRigidbody does, then passes it to
    /// ReplaceComponent instead of AddComponent.
    /// </summary>
    public void ReplaceRigidbody(IRigidbody newValue) {
        var index = GameComponentsLookup.Rigidbody;
        var component = (FishRun.RigidbodyComponent)CreateComponent(index, typeof(FishRun.RigidbodyComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRigidbody() {
        RemoveComponent(GameComponentsLookup.Rigidbody);
    }
}

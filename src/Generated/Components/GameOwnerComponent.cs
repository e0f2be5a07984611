public partial class GameEntity {

    public FishRun.OwnerComponent owner { get { return (FishRun.OwnerComponent)GetComponent(GameComponentsLookup.Owner); } }
    public bool hasOwner { get { return HasComponent(GameComponentsLookup.Owner); } }

    /// <summary>
    /// GameEntity is a class, so this stores a reference to the other entity, not a copy, and later
    /// changes to that entity are seen through this component.
    /// </summary>
    public void AddOwner(GameEntity newValue) {
        var index = GameComponentsLookup.Owner;
        var component = (FishRun.OwnerComponent)CreateComponent(index, typeof(FishRun.OwnerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds the component as AddOwner does and hands it to ReplaceComponent instead of
    /// AddComponent.
    /// </summary>
    public void ReplaceOwner(GameEntity newValue) {
        var index = GameComponentsLookup.Owner;
        var component = (FishRun.OwnerComponent)CreateComponent(index, typeof(FishRun.OwnerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveOwner() {
        RemoveComponent(GameComponentsLookup.Owner);
    }
}

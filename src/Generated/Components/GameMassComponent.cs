public partial class GameEntity {

    /// <summary>
    /// Unchecked cast; hasMass reports whether mass can be read.
    /// </summary>
    public FishRun.MassComponent mass { get { return (FishRun.MassComponent)GetComponent(GameComponentsLookup.Mass); } }
    public bool hasMass { get { return HasComponent(GameComponentsLookup.Mass); } }

    /// <summary>
    /// Stores the float as given, with no range check, in a component from CreateComponent before
    /// AddComponent attaches it. ReplaceMass follows the same steps into ReplaceComponent.
    /// </summary>
    public void AddMass(float newValue) {
        var index = GameComponentsLookup.Mass;
        var component = (FishRun.MassComponent)CreateComponent(index, typeof(FishRun.MassComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceMass(float newValue) {
        var index = GameComponentsLookup.Mass;
        var component = (FishRun.MassComponent)CreateComponent(index, typeof(FishRun.MassComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMass() {
        RemoveComponent(GameComponentsLookup.Mass);
    }
}

public partial class GameEntity {

    /// <summary>
    /// A plain cast of the Position slot with no presence check. Call hasPosition before reading
    /// it.
    /// </summary>
    public FishRun.PositionComponent position { get { return (FishRun.PositionComponent)GetComponent(GameComponentsLookup.Position); } }
    public bool hasPosition { get { return HasComponent(GameComponentsLookup.Position); } }

    /// <summary>
    /// Vector3 is a struct, so the component keeps its own copy of newValue. The component is
    /// filled before AddComponent attaches it.
    /// </summary>
    public void AddPosition(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Position;
        var component = (FishRun.PositionComponent)CreateComponent(index, typeof(FishRun.PositionComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same steps as AddPosition, with ReplaceComponent as the final call in place of AddComponent.
    /// </summary>
    public void ReplacePosition(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Position;
        var component = (FishRun.PositionComponent)CreateComponent(index, typeof(FishRun.PositionComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePosition() {
        RemoveComponent(GameComponentsLookup.Position);
    }
}

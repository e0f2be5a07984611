public partial class GameEntity {

    /// <summary>
    /// One static instance serves all entities whenever the Shapechanger pool has nothing to pop.
    /// </summary>
    static readonly FishRun.ShapechangerComponent shapechangerComponent = new FishRun.ShapechangerComponent();

    public bool isShapechanger {
        get { return HasComponent(GameComponentsLookup.Shapechanger); }
        set {
            // Setting the same state twice changes nothing. For example, isShapechanger = false on
            // an entity without it skips RemoveComponent.
            if (value != isShapechanger) {
                var index = GameComponentsLookup.Shapechanger;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shapechangerComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

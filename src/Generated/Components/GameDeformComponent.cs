public partial class GameEntity {

    /// <summary>
    /// Single shared instance handed out whenever this index's component pool is empty.
    /// </summary>
    static readonly FishRun.DeformComponent deformComponent = new FishRun.DeformComponent();

    public bool isDeform {
        get { return HasComponent(GameComponentsLookup.Deform); }
        set {
            // Guard against redundant writes: true on a flagged entity or false on an unflagged
            // one falls through with no add or remove.
            if (value != isDeform) {
                var index = GameComponentsLookup.Deform;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : deformComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

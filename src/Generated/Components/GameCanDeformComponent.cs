public partial class GameEntity {

    /// <summary>
    /// Fallback instance for when this index's pool is empty, so one object can end up attached to
    /// many entities.
    /// </summary>
    static readonly FishRun.CanDeformComponent canDeformComponent = new FishRun.CanDeformComponent();

    public bool isCanDeform {
        get { return HasComponent(GameComponentsLookup.CanDeform); }
        set {
            // Only a real change acts: repeating true skips a second add, and false on an
            // unflagged entity skips the remove.
            if (value != isCanDeform) {
                var index = GameComponentsLookup.CanDeform;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : canDeformComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

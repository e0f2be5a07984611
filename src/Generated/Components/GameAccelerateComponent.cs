public partial class GameEntity {

    /// <summary>
    /// This one instance is shared by every entity whenever the component pool for this index is
    /// empty; the component carries no data, only its presence.
    /// </summary>
    static readonly FishRun.AccelerateComponent accelerateComponent = new FishRun.AccelerateComponent();

    public bool isAccelerate {
        get { return HasComponent(GameComponentsLookup.Accelerate); }
        set {
            // The setter acts only when the flag changes, so AddComponent and RemoveComponent are
            // never called twice for the same state.
            if (value != isAccelerate) {
                var index = GameComponentsLookup.Accelerate;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : accelerateComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

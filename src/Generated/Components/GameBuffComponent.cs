public partial class GameEntity {

    /// <summary>
    /// This fallback instance is shared across entities when the Buff pool has nothing to pop.
    /// </summary>
    static readonly FishRun.BuffComponent buffComponent = new FishRun.BuffComponent();

    public bool isBuff {
        get { return HasComponent(GameComponentsLookup.Buff); }
        set {
            // Runs only on a real change: true pops a pooled component, or uses the shared one,
            // and adds it; false removes it.
            if (value != isBuff) {
                var index = GameComponentsLookup.Buff;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : buffComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

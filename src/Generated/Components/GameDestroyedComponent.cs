public partial class GameEntity {

    static readonly FishRun.DestroyedComponent destroyedComponent = new FishRun.DestroyedComponent();

    public bool isDestroyed {
        get { return HasComponent(GameComponentsLookup.Destroyed); }
        set {
            // Changes happen only when the requested value differs, so marking an entity destroyed
            // twice performs one add.
            if (value != isDestroyed) {
                var index = GameComponentsLookup.Destroyed;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Reuses a pooled instance when the stack has one; the static fallback may be
                    // shared across entities.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

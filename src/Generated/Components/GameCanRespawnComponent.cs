public partial class GameEntity {

    static readonly FishRun.CanRespawnComponent canRespawnComponent = new FishRun.CanRespawnComponent();

    public bool isCanRespawn {
        get { return HasComponent(GameComponentsLookup.CanRespawn); }
        set {
            // Comparing with the current state keeps the setter idempotent; without it a second
            // true would call AddComponent on an entity that already has the flag.
            if (value != isCanRespawn) {
                var index = GameComponentsLookup.CanRespawn;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Pops a previously released instance if the pool has one, else falls back to
                    // the shared static instance.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : canRespawnComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

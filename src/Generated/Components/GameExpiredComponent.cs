public partial class GameEntity {

    static readonly FishRun.ExpiredComponent expiredComponent = new FishRun.ExpiredComponent();

    public bool isExpired {
        get { return HasComponent(GameComponentsLookup.Expired); }
        set {
            // Without this check, setting true on an entity that is already expired would reach
            // AddComponent a second time.
            if (value != isExpired) {
                var index = GameComponentsLookup.Expired;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : expiredComponent;

                    // The component is either a recycled one from the pool or the shared static
                    // fallback.
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

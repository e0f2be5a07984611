public partial class GameEntity {

    /// <summary>
    /// Static and shared by all GameEntity objects. It is attached only when the StarRespawn pool
    /// has no instance to pop.
    /// </summary>
    static readonly FishRun.StarRespawnComponent starRespawnComponent = new FishRun.StarRespawnComponent();

    public bool isStarRespawn {
        get { return HasComponent(GameComponentsLookup.StarRespawn); }
        set {
            // Skips all work if the requested state equals the current one. For example, setting
            // false on an entity without the component calls nothing.
            if (value != isStarRespawn) {
                var index = GameComponentsLookup.StarRespawn;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : starRespawnComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

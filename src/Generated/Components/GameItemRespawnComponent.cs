public partial class GameEntity {

    /// <summary>
    /// One shared static instance, attached when the ItemRespawn pool has nothing to Pop.
    /// </summary>
    static readonly FishRun.ItemRespawnComponent itemRespawnComponent = new FishRun.ItemRespawnComponent();

    public bool isItemRespawn {
        get { return HasComponent(GameComponentsLookup.ItemRespawn); }
        set {
            // Checking the current state first keeps Add from running on an entity that already
            // carries the flag, and Remove from running on one that lacks it.
            if (value != isItemRespawn) {
                var index = GameComponentsLookup.ItemRespawn;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : itemRespawnComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

public partial class GameEntity {

    /// <summary>
    /// ItemLifeComponent is used here without the FishRun prefix. Its static instance is the
    /// fallback that entities share when the pool is empty.
    /// </summary>
    static readonly ItemLifeComponent itemLifeComponent = new ItemLifeComponent();

    public bool isItemLife {
        get { return HasComponent(GameComponentsLookup.ItemLife); }
        set {
            // Assigning the value the flag already has returns early without touching the pool.
            if (value != isItemLife) {
                var index = GameComponentsLookup.ItemLife;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : itemLifeComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

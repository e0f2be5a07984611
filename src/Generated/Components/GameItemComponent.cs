public partial class GameEntity {

    /// <summary>
    /// Single static instance; any entity that turns isItem on while the pool is empty shares it.
    /// </summary>
    static readonly FishRun.ItemComponent itemComponent = new FishRun.ItemComponent();

    public bool isItem {
        get { return HasComponent(GameComponentsLookup.Item); }
        set {
            if (value != isItem) {
                var index = GameComponentsLookup.Item;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Pop reuses a pooled ItemComponent when Count is above zero; at zero the
                    // static instance is attached.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : itemComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

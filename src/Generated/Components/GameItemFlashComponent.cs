public partial class GameEntity {

    /// <summary>
    /// Static fallback, shared by every entity that sets isItemFlash while the pool at its index is
    /// empty.
    /// </summary>
    static readonly FishRun.ItemFlashComponent itemFlashComponent = new FishRun.ItemFlashComponent();

    public bool isItemFlash {
        get { return HasComponent(GameComponentsLookup.ItemFlash); }
        set {
            // Only a change of state reaches AddComponent or RemoveComponent; for example, setting
            // false on an unflagged entity does nothing.
            if (value != isItemFlash) {
                var index = GameComponentsLookup.ItemFlash;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : itemFlashComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

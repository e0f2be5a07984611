public partial class GameEntity {

    /// <summary>
    /// Static instance, shared by any entity that takes the flag while the pool at this index is
    /// empty.
    /// </summary>
    static readonly FishRun.LocalComponent localComponent = new FishRun.LocalComponent();

    public bool isLocal {
        get { return HasComponent(GameComponentsLookup.Local); }
        set {
            // True adds and false removes only when the state actually changes; otherwise nothing
            // runs.
            if (value != isLocal) {
                var index = GameComponentsLookup.Local;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : localComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

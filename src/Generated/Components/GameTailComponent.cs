public partial class GameEntity {

    /// <summary>
    /// A static instance shared by every entity. It is used for Tail when the pool has nothing to
    /// pop.
    /// </summary>
    static readonly FishRun.TailComponent tailComponent = new FishRun.TailComponent();

    public bool isTail {
        get { return HasComponent(GameComponentsLookup.Tail); }
        set {
            // Setting the current state again is a no-op. Otherwise true attaches a pooled or
            // shared component, and false removes it.
            if (value != isTail) {
                var index = GameComponentsLookup.Tail;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : tailComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

public partial class GameEntity {

    static readonly FishRun.TriggeredComponent triggeredComponent = new FishRun.TriggeredComponent();

    /// <summary>
    /// Reading tests for the component. Setting true attaches one taken from the pool, or else the
    /// shared triggeredComponent; setting false removes it.
    /// </summary>
    public bool isTriggered {
        get { return HasComponent(GameComponentsLookup.Triggered); }
        set {
            // The early comparison turns a repeated set into a no-op instead of a duplicate-add or
            // missing-remove exception.
            if (value != isTriggered) {
                var index = GameComponentsLookup.Triggered;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : triggeredComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

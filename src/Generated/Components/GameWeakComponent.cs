public partial class GameEntity {

    /// <summary>
    /// Shared fallback for when no pooled instance is waiting; no value is written to it.
    /// </summary>
    static readonly FishRun.WeakComponent weakComponent = new FishRun.WeakComponent();

    /// <summary>
    /// True attaches Weak and false detaches it. Setting the current state again changes nothing.
    /// </summary>
    public bool isWeak {
        get { return HasComponent(GameComponentsLookup.Weak); }
        set {
            if (value != isWeak) {
                var index = GameComponentsLookup.Weak;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : weakComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

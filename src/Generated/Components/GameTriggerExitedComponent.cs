public partial class GameEntity {

    /// <summary>
    /// Fallback instance, used only when the pool is empty. The flag gets no value here, so one
    /// instance can serve many entities.
    /// </summary>
    static readonly FishRun.TriggerExitedComponent triggerExitedComponent = new FishRun.TriggerExitedComponent();

    public bool isTriggerExited {
        get { return HasComponent(GameComponentsLookup.TriggerExited); }
        set {
            // Setting the current state again does nothing, which avoids the throw AddComponent or
            // RemoveComponent would raise on a repeat.
            if (value != isTriggerExited) {
                var index = GameComponentsLookup.TriggerExited;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : triggerExitedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

public partial class GameEntity {

    static readonly FishRun.EffectTimerComponent effectTimerComponent = new FishRun.EffectTimerComponent();

    /// <summary>
    /// The presence of the EffectTimer index is the whole state: true adds it, false removes it,
    /// and equal writes are ignored.
    /// </summary>
    public bool isEffectTimer {
        get { return HasComponent(GameComponentsLookup.EffectTimer); }
        set {
            if (value != isEffectTimer) {
                var index = GameComponentsLookup.EffectTimer;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // When the pool count is zero, the shared static instance is attached instead
                    // of a fresh allocation.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : effectTimerComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

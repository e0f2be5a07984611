public partial class GameEntity {

    /// <summary>
    /// One static instance for all GameEntity objects, handed out whenever the pool at this index
    /// is empty.
    /// </summary>
    static readonly FishRun.GlitchComponent glitchComponent = new FishRun.GlitchComponent();

    public bool isGlitch {
        get { return HasComponent(GameComponentsLookup.Glitch); }
        set {
            if (value != isGlitch) {
                var index = GameComponentsLookup.Glitch;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Pop reuses a recycled component from the pool first; for example, with Count
                    // at 0 the shared static instance is attached instead.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : glitchComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

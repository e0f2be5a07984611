public partial class GameEntity {

    /// <summary>
    /// Static fallback, shared across entities whenever the LevelDown pool is empty at the moment
    /// the flag is set.
    /// </summary>
    static readonly LevelDownComponent levelDownComponent = new LevelDownComponent();

    public bool isLevelDown {
        get { return HasComponent(GameComponentsLookup.LevelDown); }
        set {
            // Assigning the flag's current value returns without any call, so only true on an
            // absent flag adds and only false on a present one removes.
            if (value != isLevelDown) {
                var index = GameComponentsLookup.LevelDown;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : levelDownComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

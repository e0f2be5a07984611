public partial class GameEntity {

    /// <summary>
    /// The same static object goes to every entity that sets isLevelUp while the pool is empty.
    /// </summary>
    static readonly LevelUpComponent levelUpComponent = new LevelUpComponent();

    public bool isLevelUp {
        get { return HasComponent(GameComponentsLookup.LevelUp); }
        set {
            if (value != isLevelUp) {
                var index = GameComponentsLookup.LevelUp;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // With Count above zero a recycled instance is popped; at zero
                    // levelUpComponent itself is attached.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : levelUpComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

public partial class GameEntity {

    /// <summary>
    /// A static instance shared by every entity. It is used for Star whenever the pool holds
    /// nothing.
    /// </summary>
    static readonly FishRun.StarComponent starComponent = new FishRun.StarComponent();

    public bool isStar {
        get { return HasComponent(GameComponentsLookup.Star); }
        set {
            // Only a change of state does work. For example, isStar = true on an entity that
            // already has it returns without touching the pool.
            if (value != isStar) {
                var index = GameComponentsLookup.Star;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : starComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

public partial class GameEntity {

    static readonly FishRun.DeadComponent deadComponent = new FishRun.DeadComponent();

    public bool isDead {
        get { return HasComponent(GameComponentsLookup.Dead); }
        set {
            // Equal values return without touching the entity, so setting isDead true on an entity
            // that is already dead does nothing.
            if (value != isDead) {
                var index = GameComponentsLookup.Dead;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : deadComponent;

                    // The chosen instance is either popped from the pool or the shared static one.
                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

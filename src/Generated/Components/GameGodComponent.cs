public partial class GameEntity {

    static readonly FishRun.GodComponent godComponent = new FishRun.GodComponent();

    public bool isGod {
        get { return HasComponent(GameComponentsLookup.God); }
        set {
            // Assigning true to an entity already marked, or false to one that is unmarked,
            // returns without touching any component.
            if (value != isGod) {
                var index = GameComponentsLookup.God;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // A pooled instance is used when one exists; otherwise godComponent, shared
                    // across entities, is attached.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : godComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

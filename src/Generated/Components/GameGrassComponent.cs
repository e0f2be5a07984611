public partial class GameEntity {

    /// <summary>
    /// Because the field is static, every entity that turns the flag on while the pool is empty
    /// gets this same object.
    /// </summary>
    static readonly FishRun.GrassComponent grassComponent = new FishRun.GrassComponent();

    public bool isGrass {
        get { return HasComponent(GameComponentsLookup.Grass); }
        set {
            // True adds and false removes, but only when the value differs from what HasComponent
            // reports now.
            if (value != isGrass) {
                var index = GameComponentsLookup.Grass;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : grassComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

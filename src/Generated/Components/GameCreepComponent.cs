public partial class GameEntity {

    /// <summary>
    /// Fallback used when no pooled instance is left, so many entities can share this single
    /// object.
    /// </summary>
    static readonly FishRun.CreepComponent creepComponent = new FishRun.CreepComponent();

    public bool isCreep {
        get { return HasComponent(GameComponentsLookup.Creep); }
        set {
            if (value != isCreep) {
                var index = GameComponentsLookup.Creep;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : creepComponent;

                    AddComponent(index, component);
                } else {
                    // Runs only when the flag is currently set, because the outer check has
                    // already ruled out a false-to-false write.
                    RemoveComponent(index);
                }
            }
        }
    }
}

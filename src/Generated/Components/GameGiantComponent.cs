public partial class GameEntity {

    /// <summary>
    /// Static fallback instance, so every entity that turns the flag on while the pool is empty
    /// holds this same object.
    /// </summary>
    static readonly GiantComponent giantComponent = new GiantComponent();

    public bool isGiant {
        get { return HasComponent(GameComponentsLookup.Giant); }
        set {
            // Only a real change goes through, so AddComponent runs only while the flag is absent
            // and RemoveComponent only while it is present.
            if (value != isGiant) {
                var index = GameComponentsLookup.Giant;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : giantComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

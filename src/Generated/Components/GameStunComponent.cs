public partial class GameEntity {

    /// <summary>
    /// One static instance shared across entities. It is used for Stun when the pool is empty.
    /// </summary>
    static readonly FishRun.StunComponent stunComponent = new FishRun.StunComponent();

    public bool isStun {
        get { return HasComponent(GameComponentsLookup.Stun); }
        set {
            // Acts only on a change. For example, isStun = true twice adds the component once, and
            // the second set does nothing.
            if (value != isStun) {
                var index = GameComponentsLookup.Stun;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : stunComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

public partial class GameEntity {

    /// <summary>
    /// This is a flag component with no data; all entities share this single static instance
    /// whenever the pool for the index is empty.
    /// </summary>
    static readonly FishRun.BiteImmunityComponent biteImmunityComponent = new FishRun.BiteImmunityComponent();

    public bool isBiteImmunity {
        get { return HasComponent(GameComponentsLookup.BiteImmunity); }
        set {
            // The equality guard makes repeated sets of the same value do nothing; only a real
            // change adds or removes the component.
            if (value != isBiteImmunity) {
                var index = GameComponentsLookup.BiteImmunity;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : biteImmunityComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

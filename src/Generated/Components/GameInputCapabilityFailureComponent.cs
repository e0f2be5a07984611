public partial class GameEntity {

    /// <summary>
    /// The component type here is FishRun.InputCapabilityFailure. Its one static instance is shared
    /// by every entity that sets the flag while the pool is empty.
    /// </summary>
    static readonly FishRun.InputCapabilityFailure inputCapabilityFailureComponent = new FishRun.InputCapabilityFailure();

    public bool isInputCapabilityFailure {
        get { return HasComponent(GameComponentsLookup.InputCapabilityFailure); }
        set {
            // Setting the flag to its current state does nothing.
            if (value != isInputCapabilityFailure) {
                var index = GameComponentsLookup.InputCapabilityFailure;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : inputCapabilityFailureComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

public partial class GameEntity {

    /// <summary>
    /// One static instance shared by every GameEntity. It is used only when the NightVision pool
    /// has nothing to pop.
    /// </summary>
    static readonly FishRun.NightVisionComponent nightVisionComponent = new FishRun.NightVisionComponent();

    public bool isNightVision {
        get { return HasComponent(GameComponentsLookup.NightVision); }
        set {
            // Setting the current state again does nothing. For example, isNightVision = true done
            // twice adds the component once, and false on an entity without it removes nothing.
            if (value != isNightVision) {
                var index = GameComponentsLookup.NightVision;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : nightVisionComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

public partial class GameEntity {

    /// <summary>
    /// Static, so one instance is shared across all GameEntity objects. It is used when the Rock
    /// pool is empty.
    /// </summary>
    static readonly FishRun.RockComponent rockComponent = new FishRun.RockComponent();

    public bool isRock {
        get { return HasComponent(GameComponentsLookup.Rock); }
        set {
            // No-op when the requested state matches the current one. Otherwise true attaches a
            // pooled or shared component, and false removes it.
            if (value != isRock) {
                var index = GameComponentsLookup.Rock;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : rockComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

public partial class GameEntity {

    /// <summary>
    /// Shared by every entity flagged while the pool is empty; the getter reads only whether the
    /// index is present, not which instance it is.
    /// </summary>
    static readonly FishRun.ChangeSoulComponent changeSoulComponent = new FishRun.ChangeSoulComponent();

    public bool isChangeSoul {
        get { return HasComponent(GameComponentsLookup.ChangeSoul); }
        set {
            // A no-op when the requested state equals the current one, so repeated writes never
            // add or remove twice.
            if (value != isChangeSoul) {
                var index = GameComponentsLookup.ChangeSoul;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : changeSoulComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

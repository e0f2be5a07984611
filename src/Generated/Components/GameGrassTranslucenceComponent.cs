public partial class GameEntity {

    /// <summary>
    /// Static fallback instance, reused by every entity when no pooled GrassTranslucence component
    /// is available.
    /// </summary>
    static readonly FishRun.GrassTranslucenceComponent grassTranslucenceComponent = new FishRun.GrassTranslucenceComponent();

    public bool isGrassTranslucence {
        get { return HasComponent(GameComponentsLookup.GrassTranslucence); }
        set {
            // Comparing against the current state first makes setting the same value free, so Add
            // or Remove runs only when presence actually changes.
            if (value != isGrassTranslucence) {
                var index = GameComponentsLookup.GrassTranslucence;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : grassTranslucenceComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

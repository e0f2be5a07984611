public partial class GameEntity {

    /// <summary>
    /// Static fallback shared by every entity; it is attached only when the pool at GodTempEffect
    /// holds nothing.
    /// </summary>
    static readonly FishRun.GodTempEffectComponent godTempEffectComponent = new FishRun.GodTempEffectComponent();

    public bool isGodTempEffect {
        get { return HasComponent(GameComponentsLookup.GodTempEffect); }
        set {
            // The guard makes repeated assignments harmless: setting true twice never calls
            // AddComponent twice, and setting false twice never removes twice.
            if (value != isGodTempEffect) {
                var index = GameComponentsLookup.GodTempEffect;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : godTempEffectComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

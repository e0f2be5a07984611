public partial class GameEntity {

    /// <summary>
    /// Used when the pool for this index is empty. No field is set on it, so sharing it across
    /// entities mixes no state.
    /// </summary>
    static readonly FishRun.UnderneathGrassComponent underneathGrassComponent = new FishRun.UnderneathGrassComponent();

    /// <summary>
    /// True adds the marker and false removes it. The state check first means either can be set
    /// repeatedly without throwing.
    /// </summary>
    public bool isUnderneathGrass {
        get { return HasComponent(GameComponentsLookup.UnderneathGrass); }
        set {
            if (value != isUnderneathGrass) {
                var index = GameComponentsLookup.UnderneathGrass;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : underneathGrassComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

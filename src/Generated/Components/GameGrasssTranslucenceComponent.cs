public partial class GameEntity {

    static readonly FishRun.GrasssTranslucenceComponent grasssTranslucenceComponent = new FishRun.GrasssTranslucenceComponent();

    public bool isGrasssTranslucence {
        get { return HasComponent(GameComponentsLookup.GrasssTranslucence); }
        set {
            if (value != isGrasssTranslucence) {
                var index = GameComponentsLookup.GrasssTranslucence;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : grasssTranslucenceComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

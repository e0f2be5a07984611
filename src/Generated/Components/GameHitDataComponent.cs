public partial class GameEntity {

    /// <summary>
    /// Unchecked cast of the GetComponent result; read it only after hasHitData is true.
    /// </summary>
    public FishRun.HitDataComponent hitData { get { return (FishRun.HitDataComponent)GetComponent(GameComponentsLookup.HitData); } }
    public bool hasHitData { get { return HasComponent(GameComponentsLookup.HitData); } }

    /// <summary>
    /// Gets a component for the HitData index from CreateComponent, sets its value, then attaches
    /// it with AddComponent. ReplaceHitData follows the same steps but ends in ReplaceComponent.
    /// </summary>
    public void AddHitData(CollisionData newValue) {
        var index = GameComponentsLookup.HitData;
        var component = (FishRun.HitDataComponent)CreateComponent(index, typeof(FishRun.HitDataComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHitData(CollisionData newValue) {
        var index = GameComponentsLookup.HitData;
        var component = (FishRun.HitDataComponent)CreateComponent(index, typeof(FishRun.HitDataComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHitData() {
        RemoveComponent(GameComponentsLookup.HitData);
    }
}

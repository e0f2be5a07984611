public partial class GameEntity {

    public FishRun.HitRecordsComponent hitRecords { get { return (FishRun.HitRecordsComponent)GetComponent(GameComponentsLookup.HitRecords); } }
    public bool hasHitRecords { get { return HasComponent(GameComponentsLookup.HitRecords); } }

    /// <summary>
    /// The list is stored by reference, not copied. Entities later added to or removed from the
    /// caller's list show up in hitRecords.value without any Replace call.
    /// </summary>
    public void AddHitRecords(System.Collections.Generic.List<GameEntity> newValue) {
        var index = GameComponentsLookup.HitRecords;
        var component = (FishRun.HitRecordsComponent)CreateComponent(index, typeof(FishRun.HitRecordsComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Passing the same list object that is already held still builds a fresh component around it
    /// before ReplaceComponent runs.
    /// </summary>
    public void ReplaceHitRecords(System.Collections.Generic.List<GameEntity> newValue) {
        var index = GameComponentsLookup.HitRecords;
        var component = (FishRun.HitRecordsComponent)CreateComponent(index, typeof(FishRun.HitRecordsComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHitRecords() {
        RemoveComponent(GameComponentsLookup.HitRecords);
    }
}

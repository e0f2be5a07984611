public partial class GameEntity {

    /// <summary>
    /// The int is read as escapeProbAccumulate.value after hasEscapeProbAccumulate confirms the
    /// component exists.
    /// </summary>
    public FishRun.EscapeProbAccumulateComponent escapeProbAccumulate { get { return (FishRun.EscapeProbAccumulateComponent)GetComponent(GameComponentsLookup.EscapeProbAccumulate); } }
    public bool hasEscapeProbAccumulate { get { return HasComponent(GameComponentsLookup.EscapeProbAccumulate); } }

    /// <summary>
    /// The int is stored as given; no range or overflow check happens here.
    /// </summary>
    public void AddEscapeProbAccumulate(int newValue) {
        var index = GameComponentsLookup.EscapeProbAccumulate;
        var component = (FishRun.EscapeProbAccumulateComponent)CreateComponent(index, typeof(FishRun.EscapeProbAccumulateComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// To change the count, pass the new total: Replace stores newValue as it is and does not add
    /// it to the old one. Example: old 3, then ReplaceEscapeProbAccumulate(2) leaves 2, not 5.
    /// </summary>
    public void ReplaceEscapeProbAccumulate(int newValue) {
        var index = GameComponentsLookup.EscapeProbAccumulate;
        var component = (FishRun.EscapeProbAccumulateComponent)CreateComponent(index, typeof(FishRun.EscapeProbAccumulateComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveEscapeProbAccumulate() {
        RemoveComponent(GameComponentsLookup.EscapeProbAccumulate);
    }
}

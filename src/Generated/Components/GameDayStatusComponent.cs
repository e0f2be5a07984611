public partial class GameEntity {

    /// <summary>
    /// Read through dayStatus.value, and only after hasDayStatus confirms the component is present.
    /// </summary>
    public FishRun.DayStatusComponent dayStatus { get { return (FishRun.DayStatusComponent)GetComponent(GameComponentsLookup.DayStatus); } }
    public bool hasDayStatus { get { return HasComponent(GameComponentsLookup.DayStatus); } }

    /// <summary>
    /// Setting the value comes first and AddComponent last, so the component already carries the
    /// FishRun.DayStatus when it is attached.
    /// </summary>
    public void AddDayStatus(FishRun.DayStatus newValue) {
        var index = GameComponentsLookup.DayStatus;
        var component = (FishRun.DayStatusComponent)CreateComponent(index, typeof(FishRun.DayStatusComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Use this when the status changes: it creates a new component and passes it to
    /// ReplaceComponent.
    /// </summary>
    public void ReplaceDayStatus(FishRun.DayStatus newValue) {
        var index = GameComponentsLookup.DayStatus;
        var component = (FishRun.DayStatusComponent)CreateComponent(index, typeof(FishRun.DayStatusComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDayStatus() {
        RemoveComponent(GameComponentsLookup.DayStatus);
    }
}

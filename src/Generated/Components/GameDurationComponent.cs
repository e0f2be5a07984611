public partial class GameEntity {

    /// <summary>
    /// Read the float through duration.value, and only after hasDuration confirms the component
    /// exists.
    /// </summary>
    public FishRun.DurationComponent duration { get { return (FishRun.DurationComponent)GetComponent(GameComponentsLookup.Duration); } }
    public bool hasDuration { get { return HasComponent(GameComponentsLookup.Duration); } }

    /// <summary>
    /// The float is stored unchecked, so zero or negative durations are kept as given.
    /// </summary>
    public void AddDuration(float newValue) {
        var index = GameComponentsLookup.Duration;
        var component = (FishRun.DurationComponent)CreateComponent(index, typeof(FishRun.DurationComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each call creates a fresh component and passes it to ReplaceComponent instead of changing
    /// the attached one in place.
    /// </summary>
    public void ReplaceDuration(float newValue) {
        var index = GameComponentsLookup.Duration;
        var component = (FishRun.DurationComponent)CreateComponent(index, typeof(FishRun.DurationComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDuration() {
        RemoveComponent(GameComponentsLookup.Duration);
    }
}

public partial class GameEntity {

    /// <summary>
    /// The getter exposes the component; the float itself is dayTime.value, and reading it needs
    /// hasDayTime to be true.
    /// </summary>
    public FishRun.DayTimeComponent dayTime { get { return (FishRun.DayTimeComponent)GetComponent(GameComponentsLookup.DayTime); } }
    public bool hasDayTime { get { return HasComponent(GameComponentsLookup.DayTime); } }

    /// <summary>
    /// The float is stored as given; no range is checked here.
    /// </summary>
    public void AddDayTime(float newValue) {
        var index = GameComponentsLookup.DayTime;
        var component = (FishRun.DayTimeComponent)CreateComponent(index, typeof(FishRun.DayTimeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each call creates and fills a component before ReplaceComponent, rather than writing the
    /// float into the attached one.
    /// </summary>
    public void ReplaceDayTime(float newValue) {
        var index = GameComponentsLookup.DayTime;
        var component = (FishRun.DayTimeComponent)CreateComponent(index, typeof(FishRun.DayTimeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDayTime() {
        RemoveComponent(GameComponentsLookup.DayTime);
    }
}

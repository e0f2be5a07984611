public partial class GameEntity {

    /// <summary>
    /// Throws when the entity has no Time component; test hasTime before reading.
    /// </summary>
    public FishRun.TimeComponent time { get { return (FishRun.TimeComponent)GetComponent(GameComponentsLookup.Time); } }
    public bool hasTime { get { return HasComponent(GameComponentsLookup.Time); } }

    public void AddTime(float newValue) {
        var index = GameComponentsLookup.Time;
        var component = (FishRun.TimeComponent)CreateComponent(index, typeof(FishRun.TimeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swapping in a new instance, rather than editing value in place, is what lets groups and
    /// collectors watching Time see the change.
    /// </summary>
    public void ReplaceTime(float newValue) {
        var index = GameComponentsLookup.Time;
        var component = (FishRun.TimeComponent)CreateComponent(index, typeof(FishRun.TimeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// RemoveComponent throws when Time is absent.
    /// </summary>
    public void RemoveTime() {
        RemoveComponent(GameComponentsLookup.Time);
    }
}

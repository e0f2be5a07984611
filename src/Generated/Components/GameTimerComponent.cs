public partial class GameEntity {

    /// <summary>
    /// Throws without a Timer component.
    /// </summary>
    public FishRun.TimerComponent timer { get { return (FishRun.TimerComponent)GetComponent(GameComponentsLookup.Timer); } }
    public bool hasTimer { get { return HasComponent(GameComponentsLookup.Timer); } }

    /// <summary>
    /// Value is written into the pooled or new instance before attaching, so the handlers fired by
    /// AddComponent already see the new float.
    /// </summary>
    public void AddTimer(float newValue) {
        var index = GameComponentsLookup.Timer;
        var component = (FishRun.TimerComponent)CreateComponent(index, typeof(FishRun.TimerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceTimer(float newValue) {
        var index = GameComponentsLookup.Timer;
        var component = (FishRun.TimerComponent)CreateComponent(index, typeof(FishRun.TimerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws if Timer is absent; guard with hasTimer when the entity may not have one.
    /// </summary>
    public void RemoveTimer() {
        RemoveComponent(GameComponentsLookup.Timer);
    }
}

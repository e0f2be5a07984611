public partial class GameEntity {

    /// <summary>
    /// Throws when the entity lacks TriggerExit.
    /// </summary>
    public FishRun.TriggerExitComponent triggerExit { get { return (FishRun.TriggerExitComponent)GetComponent(GameComponentsLookup.TriggerExit); } }
    public bool hasTriggerExit { get { return HasComponent(GameComponentsLookup.TriggerExit); } }

    /// <summary>
    /// Keeps the caller's list object itself, so clearing or filling it afterwards changes what
    /// this component reports.
    /// </summary>
    public void AddTriggerExit(System.Collections.Generic.List<TriggerData> newValue) {
        var index = GameComponentsLookup.TriggerExit;
        var component = (FishRun.TriggerExitComponent)CreateComponent(index, typeof(FishRun.TriggerExitComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a new component around the given list, adding one if absent and returning the
    /// previous component to the pool.
    /// </summary>
    public void ReplaceTriggerExit(System.Collections.Generic.List<TriggerData> newValue) {
        var index = GameComponentsLookup.TriggerExit;
        var component = (FishRun.TriggerExitComponent)CreateComponent(index, typeof(FishRun.TriggerExitComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws when no TriggerExit is attached.
    /// </summary>
    public void RemoveTriggerExit() {
        RemoveComponent(GameComponentsLookup.TriggerExit);
    }
}

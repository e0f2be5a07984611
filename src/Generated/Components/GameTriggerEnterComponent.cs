public partial class GameEntity {

    public FishRun.TriggerEnterComponent triggerEnter { get { return (FishRun.TriggerEnterComponent)GetComponent(GameComponentsLookup.TriggerEnter); } }
    public bool hasTriggerEnter { get { return HasComponent(GameComponentsLookup.TriggerEnter); } }

    /// <summary>
    /// The list is stored by reference, not copied. Later changes the caller makes to that list
    /// show up in the component without any replace event.
    /// </summary>
    public void AddTriggerEnter(System.Collections.Generic.List<TriggerData> newValue) {
        var index = GameComponentsLookup.TriggerEnter;
        var component = (FishRun.TriggerEnterComponent)CreateComponent(index, typeof(FishRun.TriggerEnterComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Needed for watchers to see edits to the list, since changing the list in place raises no
    /// component event. Passing the same list object again is allowed.
    /// </summary>
    public void ReplaceTriggerEnter(System.Collections.Generic.List<TriggerData> newValue) {
        var index = GameComponentsLookup.TriggerEnter;
        var component = (FishRun.TriggerEnterComponent)CreateComponent(index, typeof(FishRun.TriggerEnterComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTriggerEnter() {
        RemoveComponent(GameComponentsLookup.TriggerEnter);
    }
}

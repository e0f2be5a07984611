public partial class GameEntity {

    /// <summary>
    /// Returns the component holding an ITrigger; throws if the entity has no Trigger.
    /// </summary>
    public FishRun.TriggerComponent trigger { get { return (FishRun.TriggerComponent)GetComponent(GameComponentsLookup.Trigger); } }
    public bool hasTrigger { get { return HasComponent(GameComponentsLookup.Trigger); } }

    /// <summary>
    /// Stores the ITrigger reference as given, null included. AddComponent throws when a Trigger
    /// component is already attached.
    /// </summary>
    public void AddTrigger(ITrigger newValue) {
        var index = GameComponentsLookup.Trigger;
        var component = (FishRun.TriggerComponent)CreateComponent(index, typeof(FishRun.TriggerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Use this to swap the ITrigger; it adds the component when none exists.
    /// </summary>
    public void ReplaceTrigger(ITrigger newValue) {
        var index = GameComponentsLookup.Trigger;
        var component = (FishRun.TriggerComponent)CreateComponent(index, typeof(FishRun.TriggerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTrigger() {
        RemoveComponent(GameComponentsLookup.Trigger);
    }
}

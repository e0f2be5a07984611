public partial class GameEntity {

    /// <summary>
    /// Throws if absent.
    /// </summary>
    public FishRun.TriggerRecordComponent triggerRecord { get { return (FishRun.TriggerRecordComponent)GetComponent(GameComponentsLookup.TriggerRecord); } }
    public bool hasTriggerRecord { get { return HasComponent(GameComponentsLookup.TriggerRecord); } }

    /// <summary>
    /// The dictionary maps int keys to TriggerData and is kept by reference. Adding entries to it
    /// later updates this component without raising a replace event.
    /// </summary>
    public void AddTriggerRecord(System.Collections.Generic.Dictionary<int, TriggerData> newValue) {
        var index = GameComponentsLookup.TriggerRecord;
        var component = (FishRun.TriggerRecordComponent)CreateComponent(index, typeof(FishRun.TriggerRecordComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds when absent and replaces when present. Call it after changing the dictionary if
    /// reactive systems must notice the change.
    /// </summary>
    public void ReplaceTriggerRecord(System.Collections.Generic.Dictionary<int, TriggerData> newValue) {
        var index = GameComponentsLookup.TriggerRecord;
        var component = (FishRun.TriggerRecordComponent)CreateComponent(index, typeof(FishRun.TriggerRecordComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveTriggerRecord() {
        RemoveComponent(GameComponentsLookup.TriggerRecord);
    }
}

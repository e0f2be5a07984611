public partial class GameEntity {

    /// <summary>
    /// Casts the RawTriggerData slot without checking presence, so hasRawTriggerData guards reads.
    /// </summary>
    public RawTriggerDataComponent rawTriggerData { get { return (RawTriggerDataComponent)GetComponent(GameComponentsLookup.RawTriggerData); } }
    public bool hasRawTriggerData { get { return HasComponent(GameComponentsLookup.RawTriggerData); } }

    /// <summary>
    /// List is a class, so the component stores the caller's list by reference. Later edits to that
    /// list show up in the component without any Replace call.
    /// </summary>
    public void AddRawTriggerData(System.Collections.Generic.List<TriggerData> newValue) {
        var index = GameComponentsLookup.RawTriggerData;
        var component = (RawTriggerDataComponent)CreateComponent(index, typeof(RawTriggerDataComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same construction as AddRawTriggerData. The only difference is the final ReplaceComponent
    /// call.
    /// </summary>
    public void ReplaceRawTriggerData(System.Collections.Generic.List<TriggerData> newValue) {
        var index = GameComponentsLookup.RawTriggerData;
        var component = (RawTriggerDataComponent)CreateComponent(index, typeof(RawTriggerDataComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRawTriggerData() {
        RemoveComponent(GameComponentsLookup.RawTriggerData);
    }
}

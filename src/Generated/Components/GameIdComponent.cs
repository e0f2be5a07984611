public partial class GameEntity {

    /// <summary>
    /// Like the other accessors, this one has no presence check; hasId tells whether id can be
    /// read.
    /// </summary>
    public FishRun.IdComponent id { get { return (FishRun.IdComponent)GetComponent(GameComponentsLookup.Id); } }
    public bool hasId { get { return HasComponent(GameComponentsLookup.Id); } }

    public void AddId(int newValue) {
        var index = GameComponentsLookup.Id;
        var component = (FishRun.IdComponent)CreateComponent(index, typeof(FishRun.IdComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// The int is copied into a new component. The value attached before is not written here, and
    /// ReplaceComponent puts the new component in its place.
    /// </summary>
    public void ReplaceId(int newValue) {
        var index = GameComponentsLookup.Id;
        var component = (FishRun.IdComponent)CreateComponent(index, typeof(FishRun.IdComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveId() {
        RemoveComponent(GameComponentsLookup.Id);
    }
}

public partial class GameEntity {

    /// <summary>
    /// The accessor casts without a presence check, so check hasLocalPosition first.
    /// </summary>
    public FishRun.LocalPositionComponent localPosition { get { return (FishRun.LocalPositionComponent)GetComponent(GameComponentsLookup.LocalPosition); } }
    public bool hasLocalPosition { get { return HasComponent(GameComponentsLookup.LocalPosition); } }

    /// <summary>
    /// The Vector3 is copied by value into the new component, so changing the vector after
    /// AddLocalPosition leaves the stored position as it was. ReplaceLocalPosition works the same
    /// way but ends in ReplaceComponent.
    /// </summary>
    public void AddLocalPosition(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.LocalPosition;
        var component = (FishRun.LocalPositionComponent)CreateComponent(index, typeof(FishRun.LocalPositionComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLocalPosition(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.LocalPosition;
        var component = (FishRun.LocalPositionComponent)CreateComponent(index, typeof(FishRun.LocalPositionComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLocalPosition() {
        RemoveComponent(GameComponentsLookup.LocalPosition);
    }
}

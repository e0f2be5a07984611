public partial class GameEntity {

    /// <summary>
    /// Only casts the Rotation slot. Guard with hasRotation, since no presence check is made here.
    /// </summary>
    public FishRun.RotationComponent rotation { get { return (FishRun.RotationComponent)GetComponent(GameComponentsLookup.Rotation); } }
    public bool hasRotation { get { return HasComponent(GameComponentsLookup.Rotation); } }

    /// <summary>
    /// Quaternion is a struct, so newValue is copied into the component before AddComponent
    /// attaches it.
    /// </summary>
    public void AddRotation(UnityEngine.Quaternion newValue) {
        var index = GameComponentsLookup.Rotation;
        var component = (FishRun.RotationComponent)CreateComponent(index, typeof(FishRun.RotationComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Identical to AddRotation apart from ending in ReplaceComponent rather than AddComponent.
    /// </summary>
    public void ReplaceRotation(UnityEngine.Quaternion newValue) {
        var index = GameComponentsLookup.Rotation;
        var component = (FishRun.RotationComponent)CreateComponent(index, typeof(FishRun.RotationComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRotation() {
        RemoveComponent(GameComponentsLookup.Rotation);
    }
}

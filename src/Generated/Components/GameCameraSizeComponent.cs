public partial class GameEntity {

    /// <summary>
    /// cameraSize and hasCameraSize both read GameComponentsLookup.CameraSize; CameraSizeComponent
    /// stores a single float.
    /// </summary>
    public CameraSizeComponent cameraSize { get { return (CameraSizeComponent)GetComponent(GameComponentsLookup.CameraSize); } }
    public bool hasCameraSize { get { return HasComponent(GameComponentsLookup.CameraSize); } }

    /// <summary>
    /// Creates a component for the CameraSize index, sets value to newValue and attaches it with
    /// AddComponent.
    /// </summary>
    public void AddCameraSize(float newValue) {
        var index = GameComponentsLookup.CameraSize;
        var component = (CameraSizeComponent)CreateComponent(index, typeof(CameraSizeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Creates a fresh component holding newValue and passes it to ReplaceComponent.
    /// </summary>
    public void ReplaceCameraSize(float newValue) {
        var index = GameComponentsLookup.CameraSize;
        var component = (CameraSizeComponent)CreateComponent(index, typeof(CameraSizeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removal goes by index alone.
    /// </summary>
    public void RemoveCameraSize() {
        RemoveComponent(GameComponentsLookup.CameraSize);
    }
}

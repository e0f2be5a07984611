public partial class GameEntity {

    /// <summary>
    /// camera casts the component at GameComponentsLookup.Camera to CameraComponent, whose value is
    /// a UnityEngine.Camera; hasCamera checks the same index.
    /// </summary>
    public FishRun.CameraComponent camera { get { return (FishRun.CameraComponent)GetComponent(GameComponentsLookup.Camera); } }
    public bool hasCamera { get { return HasComponent(GameComponentsLookup.Camera); } }

    public void AddCamera(UnityEngine.Camera newValue) {
        var index = GameComponentsLookup.Camera;
        var component = (FishRun.CameraComponent)CreateComponent(index, typeof(FishRun.CameraComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Wraps newValue, a reference to the Unity camera, in a newly created component and hands it
    /// to ReplaceComponent.
    /// </summary>
    public void ReplaceCamera(UnityEngine.Camera newValue) {
        var index = GameComponentsLookup.Camera;
        var component = (FishRun.CameraComponent)CreateComponent(index, typeof(FishRun.CameraComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removal goes by index.
    /// </summary>
    public void RemoveCamera() {
        RemoveComponent(GameComponentsLookup.Camera);
    }
}

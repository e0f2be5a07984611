public partial class GameEntity {

    /// <summary>
    /// Cast getter for the component at the DeformInput index; test hasDeformInput before use.
    /// </summary>
    public FishRun.DeformInputComponent deformInput { get { return (FishRun.DeformInputComponent)GetComponent(GameComponentsLookup.DeformInput); } }
    public bool hasDeformInput { get { return HasComponent(GameComponentsLookup.DeformInput); } }

    /// <summary>
    /// Fills value with the FishRun.DeformInput before AddComponent, so the attached component is
    /// already populated.
    /// </summary>
    public void AddDeformInput(FishRun.DeformInput newValue) {
        var index = GameComponentsLookup.DeformInput;
        var component = (FishRun.DeformInputComponent)CreateComponent(index, typeof(FishRun.DeformInputComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a new component rather than writing into the attached one, then passes it to
    /// ReplaceComponent.
    /// </summary>
    public void ReplaceDeformInput(FishRun.DeformInput newValue) {
        var index = GameComponentsLookup.DeformInput;
        var component = (FishRun.DeformInputComponent)CreateComponent(index, typeof(FishRun.DeformInputComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDeformInput() {
        RemoveComponent(GameComponentsLookup.DeformInput);
    }
}

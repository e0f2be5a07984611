public partial class GameEntity {

    /// <summary>
    /// Typed read of the component at the Eye index; it is only valid while hasEye is true.
    /// </summary>
    public FishRun.EyeComponent eye { get { return (FishRun.EyeComponent)GetComponent(GameComponentsLookup.Eye); } }
    public bool hasEye { get { return HasComponent(GameComponentsLookup.Eye); } }

    /// <summary>
    /// Stores the string unchecked before the component is attached.
    /// </summary>
    public void AddEye(string newValue) {
        var index = GameComponentsLookup.Eye;
        var component = (FishRun.EyeComponent)CreateComponent(index, typeof(FishRun.EyeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a fresh component with the new string and swaps it in through ReplaceComponent.
    /// </summary>
    public void ReplaceEye(string newValue) {
        var index = GameComponentsLookup.Eye;
        var component = (FishRun.EyeComponent)CreateComponent(index, typeof(FishRun.EyeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveEye() {
        RemoveComponent(GameComponentsLookup.Eye);
    }
}

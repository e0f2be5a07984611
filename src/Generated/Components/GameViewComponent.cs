public partial class GameEntity {

    /// <summary>
    /// Throws when no View component is attached; test hasView first.
    /// </summary>
    public FishRun.ViewComponent view { get { return (FishRun.ViewComponent)GetComponent(GameComponentsLookup.View); } }
    public bool hasView { get { return HasComponent(GameComponentsLookup.View); } }

    /// <summary>
    /// Stores the ECS.IView reference; throws if View is already present.
    /// </summary>
    public void AddView(ECS.IView newValue) {
        var index = GameComponentsLookup.View;
        var component = (FishRun.ViewComponent)CreateComponent(index, typeof(FishRun.ViewComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or swaps in the IView and pools the previous component. This method does nothing to the
    /// old view object.
    /// </summary>
    public void ReplaceView(ECS.IView newValue) {
        var index = GameComponentsLookup.View;
        var component = (FishRun.ViewComponent)CreateComponent(index, typeof(FishRun.ViewComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveView() {
        RemoveComponent(GameComponentsLookup.View);
    }
}

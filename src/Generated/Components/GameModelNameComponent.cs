public partial class GameEntity {

    /// <summary>
    /// The getter only casts whatever is stored at the ModelName slot and does not check that it is
    /// present, so test hasModelName first.
    /// </summary>
    public FishRun.ModelNameComponent modelName { get { return (FishRun.ModelNameComponent)GetComponent(GameComponentsLookup.ModelName); } }
    public bool hasModelName { get { return HasComponent(GameComponentsLookup.ModelName); } }

    public void AddModelName(string newValue) {
        var index = GameComponentsLookup.ModelName;
        // A fresh component comes from CreateComponent for this index and type, and its value is
        // set before the entity receives it.
        var component = (FishRun.ModelNameComponent)CreateComponent(index, typeof(FishRun.ModelNameComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds the component exactly as AddModelName does. Only the final call differs:
    /// ReplaceComponent instead of AddComponent.
    /// </summary>
    public void ReplaceModelName(string newValue) {
        var index = GameComponentsLookup.ModelName;
        var component = (FishRun.ModelNameComponent)CreateComponent(index, typeof(FishRun.ModelNameComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveModelName() {
        RemoveComponent(GameComponentsLookup.ModelName);
    }
}

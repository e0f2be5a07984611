public partial class GameEntity {

    /// <summary>
    /// buffType and hasBuffType share GameComponentsLookup.BuffType; the component's value is a
    /// BuffType.
    /// </summary>
    public FishRun.BuffTypeComponent buffType { get { return (FishRun.BuffTypeComponent)GetComponent(GameComponentsLookup.BuffType); } }
    public bool hasBuffType { get { return HasComponent(GameComponentsLookup.BuffType); } }

    /// <summary>
    /// Creates a component for the BuffType index, sets its value to newValue and attaches it with
    /// AddComponent.
    /// </summary>
    public void AddBuffType(BuffType newValue) {
        var index = GameComponentsLookup.BuffType;
        var component = (FishRun.BuffTypeComponent)CreateComponent(index, typeof(FishRun.BuffTypeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Follows the same steps as AddBuffType, but the new component goes to ReplaceComponent.
    /// </summary>
    public void ReplaceBuffType(BuffType newValue) {
        var index = GameComponentsLookup.BuffType;
        var component = (FishRun.BuffTypeComponent)CreateComponent(index, typeof(FishRun.BuffTypeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBuffType() {
        RemoveComponent(GameComponentsLookup.BuffType);
    }
}

public partial class GameEntity {

    /// <summary>
    /// buffContainer casts the component at GameComponentsLookup.BuffContainer; its value maps each
    /// BuffType to a GameEntity, so one dictionary holds at most one entity per buff type.
    /// </summary>
    public FishRun.BuffContainerComponent buffContainer { get { return (FishRun.BuffContainerComponent)GetComponent(GameComponentsLookup.BuffContainer); } }
    public bool hasBuffContainer { get { return HasComponent(GameComponentsLookup.BuffContainer); } }

    /// <summary>
    /// component.value holds the same dictionary object that was passed in.
    /// </summary>
    public void AddBuffContainer(System.Collections.Generic.Dictionary<BuffType, GameEntity> newValue) {
        var index = GameComponentsLookup.BuffContainer;
        var component = (FishRun.BuffContainerComponent)CreateComponent(index, typeof(FishRun.BuffContainerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a new component around newValue and passes it to ReplaceComponent.
    /// </summary>
    public void ReplaceBuffContainer(System.Collections.Generic.Dictionary<BuffType, GameEntity> newValue) {
        var index = GameComponentsLookup.BuffContainer;
        var component = (FishRun.BuffContainerComponent)CreateComponent(index, typeof(FishRun.BuffContainerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBuffContainer() {
        RemoveComponent(GameComponentsLookup.BuffContainer);
    }
}

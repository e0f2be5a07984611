public partial class GameEntity {

    /// <summary>
    /// A cast-only accessor for the Sight slot. Test hasSight before use, since no presence check
    /// happens here.
    /// </summary>
    public FishRun.SightComponent sight { get { return (FishRun.SightComponent)GetComponent(GameComponentsLookup.Sight); } }
    public bool hasSight { get { return HasComponent(GameComponentsLookup.Sight); } }

    /// <summary>
    /// The float is copied into a fresh component, which AddComponent then attaches to the entity.
    /// </summary>
    public void AddSight(float newValue) {
        var index = GameComponentsLookup.Sight;
        var component = (FishRun.SightComponent)CreateComponent(index, typeof(FishRun.SightComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same steps as AddSight, finishing with ReplaceComponent rather than AddComponent.
    /// </summary>
    public void ReplaceSight(float newValue) {
        var index = GameComponentsLookup.Sight;
        var component = (FishRun.SightComponent)CreateComponent(index, typeof(FishRun.SightComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSight() {
        RemoveComponent(GameComponentsLookup.Sight);
    }
}

public partial class GameEntity {

    /// <summary>
    /// biteTime and hasBiteTime both go through GameComponentsLookup.BiteTime; the component stores
    /// one float.
    /// </summary>
    public FishRun.BiteTimeComponent biteTime { get { return (FishRun.BiteTimeComponent)GetComponent(GameComponentsLookup.BiteTime); } }
    public bool hasBiteTime { get { return HasComponent(GameComponentsLookup.BiteTime); } }

    /// <summary>
    /// Creates a component for the BiteTime index, casts it, sets value to newValue and attaches it
    /// with AddComponent.
    /// </summary>
    public void AddBiteTime(float newValue) {
        var index = GameComponentsLookup.BiteTime;
        var component = (FishRun.BiteTimeComponent)CreateComponent(index, typeof(FishRun.BiteTimeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Follows the same steps as AddBiteTime, ending in ReplaceComponent rather than AddComponent.
    /// </summary>
    public void ReplaceBiteTime(float newValue) {
        var index = GameComponentsLookup.BiteTime;
        var component = (FishRun.BiteTimeComponent)CreateComponent(index, typeof(FishRun.BiteTimeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveBiteTime() {
        RemoveComponent(GameComponentsLookup.BiteTime);
    }
}

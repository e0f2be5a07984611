public partial class GameEntity {

    /// <summary>
    /// The getter only casts the Speed slot. Use hasSpeed to check that the component exists.
    /// </summary>
    public FishRun.SpeedComponent speed { get { return (FishRun.SpeedComponent)GetComponent(GameComponentsLookup.Speed); } }
    public bool hasSpeed { get { return HasComponent(GameComponentsLookup.Speed); } }

    /// <summary>
    /// The float is stored by value in a component from CreateComponent, which AddComponent then
    /// attaches.
    /// </summary>
    public void AddSpeed(float newValue) {
        var index = GameComponentsLookup.Speed;
        var component = (FishRun.SpeedComponent)CreateComponent(index, typeof(FishRun.SpeedComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Follows AddSpeed exactly except for the final ReplaceComponent call.
    /// </summary>
    public void ReplaceSpeed(float newValue) {
        var index = GameComponentsLookup.Speed;
        var component = (FishRun.SpeedComponent)CreateComponent(index, typeof(FishRun.SpeedComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSpeed() {
        RemoveComponent(GameComponentsLookup.Speed);
    }
}

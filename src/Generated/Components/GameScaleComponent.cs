public partial class GameEntity {

    /// <summary>
    /// The getter casts the Scale slot and does not check presence. Use hasScale first.
    /// </summary>
    public FishRun.ScaleComponent scale { get { return (FishRun.ScaleComponent)GetComponent(GameComponentsLookup.Scale); } }
    public bool hasScale { get { return HasComponent(GameComponentsLookup.Scale); } }

    /// <summary>
    /// Vector3 is copied by value into a component from CreateComponent, then attached by
    /// AddComponent.
    /// </summary>
    public void AddScale(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Scale;
        var component = (FishRun.ScaleComponent)CreateComponent(index, typeof(FishRun.ScaleComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same build as AddScale, handed to ReplaceComponent instead of AddComponent.
    /// </summary>
    public void ReplaceScale(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Scale;
        var component = (FishRun.ScaleComponent)CreateComponent(index, typeof(FishRun.ScaleComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveScale() {
        RemoveComponent(GameComponentsLookup.Scale);
    }
}

public partial class GameEntity {

    /// <summary>
    /// animation and hasAnimation both use GameComponentsLookup.Animation; the component holds a
    /// string set through AddAnimation or ReplaceAnimation.
    /// </summary>
    public FishRun.AnimationComponent animation { get { return (FishRun.AnimationComponent)GetComponent(GameComponentsLookup.Animation); } }
    public bool hasAnimation { get { return HasComponent(GameComponentsLookup.Animation); } }

    /// <summary>
    /// CreateComponent returns an instance for this index, which is cast to AnimationComponent and
    /// given newValue before AddComponent attaches it.
    /// </summary>
    public void AddAnimation(string newValue) {
        var index = GameComponentsLookup.Animation;
        var component = (FishRun.AnimationComponent)CreateComponent(index, typeof(FishRun.AnimationComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnimation(string newValue) {
        var index = GameComponentsLookup.Animation;
        var component = (FishRun.AnimationComponent)CreateComponent(index, typeof(FishRun.AnimationComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removal goes by index alone, so no value is needed.
    /// </summary>
    public void RemoveAnimation() {
        RemoveComponent(GameComponentsLookup.Animation);
    }
}

public partial class GameEntity {

    /// <summary>
    /// animator casts the component at GameComponentsLookup.Animator to AnimatorComponent, whose
    /// value is the IAnimator given to AddAnimator or ReplaceAnimator; hasAnimator checks the same
    /// index.
    /// </summary>
    public FishRun.AnimatorComponent animator { get { return (FishRun.AnimatorComponent)GetComponent(GameComponentsLookup.Animator); } }
    public bool hasAnimator { get { return HasComponent(GameComponentsLookup.Animator); } }

    public void AddAnimator(IAnimator newValue) {
        var index = GameComponentsLookup.Animator;
        var component = (FishRun.AnimatorComponent)CreateComponent(index, typeof(FishRun.AnimatorComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each call creates and fills a new component, and ReplaceComponent receives that new object
    /// rather than an edited old one.
    /// </summary>
    public void ReplaceAnimator(IAnimator newValue) {
        var index = GameComponentsLookup.Animator;
        var component = (FishRun.AnimatorComponent)CreateComponent(index, typeof(FishRun.AnimatorComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnimator() {
        RemoveComponent(GameComponentsLookup.Animator);
    }
}

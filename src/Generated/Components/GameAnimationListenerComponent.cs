public partial class GameEntity {

    public AnimationListenerComponent animationListener { get { return (AnimationListenerComponent)GetComponent(GameComponentsLookup.AnimationListener); } }
    public bool hasAnimationListener { get { return HasComponent(GameComponentsLookup.AnimationListener); } }

    public void AddAnimationListener(System.Collections.Generic.List<IAnimationListener> newValue) {
        var index = GameComponentsLookup.AnimationListener;
        var component = (AnimationListenerComponent)CreateComponent(index, typeof(AnimationListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceAnimationListener(System.Collections.Generic.List<IAnimationListener> newValue) {
        var index = GameComponentsLookup.AnimationListener;
        var component = (AnimationListenerComponent)CreateComponent(index, typeof(AnimationListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveAnimationListener() {
        RemoveComponent(GameComponentsLookup.AnimationListener);
    }

    /// <summary>
    /// Reuses the entity's current list when there is one, or otherwise starts a new list, then
    /// appends value and replaces the component with that list. List.Add keeps duplicates, so
    /// adding the same listener twice stores it twice.
    /// </summary>
    public void AddAnimationListener(IAnimationListener value) {
        var listeners = hasAnimationListener
            ? animationListener.value
            : new System.Collections.Generic.List<IAnimationListener>();
        listeners.Add(value);
        ReplaceAnimationListener(listeners);
    }

    /// <summary>
    /// Reads animationListener.value without checking hasAnimationListener, and List.Remove drops
    /// only the first match. With one listener, removing it leaves Count 0 and the component is
    /// removed; when removeComponentWhenEmpty is false, the empty list stays attached.
    /// </summary>
    public void RemoveAnimationListener(IAnimationListener value, bool removeComponentWhenEmpty = true) {
        var listeners = animationListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveAnimationListener();
        } else {
            ReplaceAnimationListener(listeners);
        }
    }
}

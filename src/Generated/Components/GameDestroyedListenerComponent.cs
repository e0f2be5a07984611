public partial class GameEntity {

    public DestroyedListenerComponent destroyedListener { get { return (DestroyedListenerComponent)GetComponent(GameComponentsLookup.DestroyedListener); } }
    public bool hasDestroyedListener { get { return HasComponent(GameComponentsLookup.DestroyedListener); } }

    public void AddDestroyedListener(System.Collections.Generic.List<IDestroyedListener> newValue) {
        var index = GameComponentsLookup.DestroyedListener;
        var component = (DestroyedListenerComponent)CreateComponent(index, typeof(DestroyedListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceDestroyedListener(System.Collections.Generic.List<IDestroyedListener> newValue) {
        var index = GameComponentsLookup.DestroyedListener;
        var component = (DestroyedListenerComponent)CreateComponent(index, typeof(DestroyedListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveDestroyedListener() {
        RemoveComponent(GameComponentsLookup.DestroyedListener);
    }

    /// <summary>
    /// Reuses the current list when the component exists, otherwise starts an empty one; List.Add
    /// keeps duplicates, so registering the same listener twice stores it twice.
    /// </summary>
    public void AddDestroyedListener(IDestroyedListener value) {
        var listeners = hasDestroyedListener
            ? destroyedListener.value
            : new System.Collections.Generic.List<IDestroyedListener>();
        listeners.Add(value);
        // The same list object goes back through ReplaceDestroyedListener, which wraps it in a new
        // component that replaces the existing one, or attaches it on first use.
        ReplaceDestroyedListener(listeners);
    }

    public void RemoveDestroyedListener(IDestroyedListener value, bool removeComponentWhenEmpty = true) {
        // Reads destroyedListener directly, so the component must already be present before this
        // overload is called.
        var listeners = destroyedListener.value;
        // List.Remove drops only the first match and does nothing if the listener is absent.
        listeners.Remove(value);
        // Example: removing the only listener leaves Count 0, so the whole component is removed;
        // with removeComponentWhenEmpty false, the empty list stays attached through
        // ReplaceDestroyedListener.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveDestroyedListener();
        } else {
            ReplaceDestroyedListener(listeners);
        }
    }
}

public partial class GameEntity {

    /// <summary>
    /// Returns the component holding the listener list. It does not check presence itself, so the
    /// Remove helper below fails to find a list when none was added.
    /// </summary>
    public PositionListenerComponent positionListener { get { return (PositionListenerComponent)GetComponent(GameComponentsLookup.PositionListener); } }
    public bool hasPositionListener { get { return HasComponent(GameComponentsLookup.PositionListener); } }

    /// <summary>
    /// Stores the given list by reference, so the component and the caller share one List object.
    /// </summary>
    public void AddPositionListener(System.Collections.Generic.List<IPositionListener> newValue) {
        var index = GameComponentsLookup.PositionListener;
        var component = (PositionListenerComponent)CreateComponent(index, typeof(PositionListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplacePositionListener(System.Collections.Generic.List<IPositionListener> newValue) {
        var index = GameComponentsLookup.PositionListener;
        var component = (PositionListenerComponent)CreateComponent(index, typeof(PositionListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePositionListener() {
        RemoveComponent(GameComponentsLookup.PositionListener);
    }

    /// <summary>
    /// Reuses the existing list when the component is present and otherwise starts a new one.
    /// Either way the list goes back through ReplacePositionListener, so the change passes through
    /// ReplaceComponent instead of only editing the list in place.
    /// </summary>
    public void AddPositionListener(IPositionListener value) {
        var listeners = hasPositionListener
            ? positionListener.value
            : new System.Collections.Generic.List<IPositionListener>();
        // List.Add does not reject duplicates, so adding the same listener twice stores it twice.
        listeners.Add(value);
        ReplacePositionListener(listeners);
    }

    /// <summary>
    /// Reads positionListener.value directly, so the component must already be on the entity.
    /// </summary>
    public void RemovePositionListener(IPositionListener value, bool removeComponentWhenEmpty = true) {
        var listeners = positionListener.value;
        // List.Remove drops only the first match and does nothing if value is absent. For example,
        // [a, a] minus a leaves [a] with Count 1, so the component is replaced rather than
        // removed.
        listeners.Remove(value);
        // With removeComponentWhenEmpty false, an emptied list is kept by replacing the component
        // with it.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemovePositionListener();
        } else {
            ReplacePositionListener(listeners);
        }
    }
}

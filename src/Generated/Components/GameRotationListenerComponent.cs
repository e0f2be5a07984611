public partial class GameEntity {

    /// <summary>
    /// Returns the component that holds the listener list. No presence check is made, so the Remove
    /// helper below relies on the component existing.
    /// </summary>
    public RotationListenerComponent rotationListener { get { return (RotationListenerComponent)GetComponent(GameComponentsLookup.RotationListener); } }
    public bool hasRotationListener { get { return HasComponent(GameComponentsLookup.RotationListener); } }

    /// <summary>
    /// The list is stored by reference, so the component and the caller share the same List object.
    /// </summary>
    public void AddRotationListener(System.Collections.Generic.List<IRotationListener> newValue) {
        var index = GameComponentsLookup.RotationListener;
        var component = (RotationListenerComponent)CreateComponent(index, typeof(RotationListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceRotationListener(System.Collections.Generic.List<IRotationListener> newValue) {
        var index = GameComponentsLookup.RotationListener;
        var component = (RotationListenerComponent)CreateComponent(index, typeof(RotationListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveRotationListener() {
        RemoveComponent(GameComponentsLookup.RotationListener);
    }

    /// <summary>
    /// Uses the current list if the component exists, or a new empty one. The list is then passed
    /// back through ReplaceRotationListener, so the update goes through ReplaceComponent rather
    /// than only changing the list in place.
    /// </summary>
    public void AddRotationListener(IRotationListener value) {
        var listeners = hasRotationListener
            ? rotationListener.value
            : new System.Collections.Generic.List<IRotationListener>();
        // List.Add accepts duplicates, so registering one listener twice makes it appear twice.
        listeners.Add(value);
        ReplaceRotationListener(listeners);
    }

    /// <summary>
    /// Reads rotationListener.value without checking hasRotationListener, so the component has to
    /// be present.
    /// </summary>
    public void RemoveRotationListener(IRotationListener value, bool removeComponentWhenEmpty = true) {
        var listeners = rotationListener.value;
        // List.Remove removes only the first occurrence and ignores absent values. For example,
        // [a, b] minus c stays [a, b], Count 2, and the component is still replaced.
        listeners.Remove(value);
        // With removeComponentWhenEmpty false, an empty list survives through
        // ReplaceRotationListener instead of the component being removed.
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveRotationListener();
        } else {
            ReplaceRotationListener(listeners);
        }
    }
}

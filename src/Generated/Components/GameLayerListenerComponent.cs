public partial class GameEntity {

    public LayerListenerComponent layerListener { get { return (LayerListenerComponent)GetComponent(GameComponentsLookup.LayerListener); } }
    public bool hasLayerListener { get { return HasComponent(GameComponentsLookup.LayerListener); } }

    public void AddLayerListener(System.Collections.Generic.List<ILayerListener> newValue) {
        var index = GameComponentsLookup.LayerListener;
        var component = (LayerListenerComponent)CreateComponent(index, typeof(LayerListenerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceLayerListener(System.Collections.Generic.List<ILayerListener> newValue) {
        var index = GameComponentsLookup.LayerListener;
        var component = (LayerListenerComponent)CreateComponent(index, typeof(LayerListenerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLayerListener() {
        RemoveComponent(GameComponentsLookup.LayerListener);
    }

    /// <summary>
    /// Appends to the list already held, or to a new list if there is none, then
    /// ReplaceLayerListener wraps that same list object in a new component. Adding the same
    /// listener twice stores it twice.
    /// </summary>
    public void AddLayerListener(ILayerListener value) {
        var listeners = hasLayerListener
            ? layerListener.value
            : new System.Collections.Generic.List<ILayerListener>();
        listeners.Add(value);
        ReplaceLayerListener(listeners);
    }

    /// <summary>
    /// Reads layerListener.value without checking hasLayerListener. For example, removing the only
    /// listener leaves Count at 0, so the default true removes the component while false keeps an
    /// empty list. Removing a listener that is not in the list leaves the list unchanged, but one
    /// of the two branches still runs.
    /// </summary>
    public void RemoveLayerListener(ILayerListener value, bool removeComponentWhenEmpty = true) {
        var listeners = layerListener.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            RemoveLayerListener();
        } else {
            ReplaceLayerListener(listeners);
        }
    }
}

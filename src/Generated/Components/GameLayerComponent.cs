public partial class GameEntity {

    /// <summary>
    /// Cast with no presence test; hasLayer reports whether a layer can be read.
    /// </summary>
    public FishRun.LayerComponent layer { get { return (FishRun.LayerComponent)GetComponent(GameComponentsLookup.Layer); } }
    public bool hasLayer { get { return HasComponent(GameComponentsLookup.Layer); } }

    public void AddLayer(EnumLayer newValue) {
        var index = GameComponentsLookup.Layer;
        var component = (FishRun.LayerComponent)CreateComponent(index, typeof(FishRun.LayerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// The EnumLayer goes into a component from CreateComponent, never into layer.value directly.
    /// ReplaceComponent then puts that new component on the entity.
    /// </summary>
    public void ReplaceLayer(EnumLayer newValue) {
        var index = GameComponentsLookup.Layer;
        var component = (FishRun.LayerComponent)CreateComponent(index, typeof(FishRun.LayerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLayer() {
        RemoveComponent(GameComponentsLookup.Layer);
    }
}

public partial class GameEntity {

    /// <summary>
    /// Casts the Source slot with no presence check, so hasSource should be tested first.
    /// </summary>
    public FishRun.SourceComponent source { get { return (FishRun.SourceComponent)GetComponent(GameComponentsLookup.Source); } }
    public bool hasSource { get { return HasComponent(GameComponentsLookup.Source); } }

    /// <summary>
    /// The int is copied into a new component from CreateComponent, then handed to AddComponent.
    /// </summary>
    public void AddSource(int newValue) {
        var index = GameComponentsLookup.Source;
        var component = (FishRun.SourceComponent)CreateComponent(index, typeof(FishRun.SourceComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Identical construction to AddSource. Only the last call differs, going to ReplaceComponent.
    /// </summary>
    public void ReplaceSource(int newValue) {
        var index = GameComponentsLookup.Source;
        var component = (FishRun.SourceComponent)CreateComponent(index, typeof(FishRun.SourceComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveSource() {
        RemoveComponent(GameComponentsLookup.Source);
    }
}

public partial class GameEntity {

    public FishRun.DeformAreaComponent deformArea { get { return (FishRun.DeformAreaComponent)GetComponent(GameComponentsLookup.DeformArea); } }
    public bool hasDeformArea { get { return HasComponent(GameComponentsLookup.DeformArea); } }

    /// <summary>
    /// Stores a UnityEngine.GameObject reference in value with no null check, so a null object is
    /// stored as given.
    /// </summary>
    public void AddDeformArea(UnityEngine.GameObject newValue) {
        var index = GameComponentsLookup.DeformArea;
        var component = (FishRun.DeformAreaComponent)CreateComponent(index, typeof(FishRun.DeformAreaComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace creates a new component and hands it to ReplaceComponent, which swaps it in for the
    /// current one.
    /// </summary>
    public void ReplaceDeformArea(UnityEngine.GameObject newValue) {
        var index = GameComponentsLookup.DeformArea;
        var component = (FishRun.DeformAreaComponent)CreateComponent(index, typeof(FishRun.DeformAreaComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removing the component does not destroy the GameObject it referenced.
    /// </summary>
    public void RemoveDeformArea() {
        RemoveComponent(GameComponentsLookup.DeformArea);
    }
}

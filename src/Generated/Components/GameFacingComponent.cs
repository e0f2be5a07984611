public partial class GameEntity {

    /// <summary>
    /// Gives the component; the Vector2 is facing.value, readable while hasFacing is true.
    /// </summary>
    public FishRun.FacingComponent facing { get { return (FishRun.FacingComponent)GetComponent(GameComponentsLookup.Facing); } }
    public bool hasFacing { get { return HasComponent(GameComponentsLookup.Facing); } }

    /// <summary>
    /// Vector2 is a struct, so the component holds its own copy, and later changes to the caller's
    /// variable do not reach it.
    /// </summary>
    public void AddFacing(UnityEngine.Vector2 newValue) {
        var index = GameComponentsLookup.Facing;
        var component = (FishRun.FacingComponent)CreateComponent(index, typeof(FishRun.FacingComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace builds a new component with the new direction and passes it to ReplaceComponent.
    /// </summary>
    public void ReplaceFacing(UnityEngine.Vector2 newValue) {
        var index = GameComponentsLookup.Facing;
        var component = (FishRun.FacingComponent)CreateComponent(index, typeof(FishRun.FacingComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveFacing() {
        RemoveComponent(GameComponentsLookup.Facing);
    }
}

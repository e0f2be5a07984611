public partial class GameEntity {

    public FishRun.MoveDirComponent moveDir { get { return (FishRun.MoveDirComponent)GetComponent(GameComponentsLookup.MoveDir); } }
    public bool hasMoveDir { get { return HasComponent(GameComponentsLookup.MoveDir); } }

    /// <summary>
    /// Vector3 is a struct, so newValue is copied into the component, and later changes to the
    /// caller's vector do not reach it.
    /// </summary>
    public void AddMoveDir(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.MoveDir;
        var component = (FishRun.MoveDirComponent)CreateComponent(index, typeof(FishRun.MoveDirComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Fills a fresh component the same way as AddMoveDir. The only difference is that it is passed
    /// to ReplaceComponent, not AddComponent.
    /// </summary>
    public void ReplaceMoveDir(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.MoveDir;
        var component = (FishRun.MoveDirComponent)CreateComponent(index, typeof(FishRun.MoveDirComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMoveDir() {
        RemoveComponent(GameComponentsLookup.MoveDir);
    }
}

public partial class GameEntity {

    public FishRun.LocalPlayerPosComponent localPlayerPos { get { return (FishRun.LocalPlayerPosComponent)GetComponent(GameComponentsLookup.LocalPlayerPos); } }
    public bool hasLocalPlayerPos { get { return HasComponent(GameComponentsLookup.LocalPlayerPos); } }

    /// <summary>
    /// UnityEngine.Vector3 is a struct, so the component stores its own copy and does not see later
    /// changes to the caller's vector.
    /// </summary>
    public void AddLocalPlayerPos(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.LocalPlayerPos;
        var component = (FishRun.LocalPlayerPosComponent)CreateComponent(index, typeof(FishRun.LocalPlayerPosComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// To move the position, call this with a new vector. It builds a fresh component and passes it
    /// to ReplaceComponent rather than editing localPlayerPos.value.
    /// </summary>
    public void ReplaceLocalPlayerPos(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.LocalPlayerPos;
        var component = (FishRun.LocalPlayerPosComponent)CreateComponent(index, typeof(FishRun.LocalPlayerPosComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLocalPlayerPos() {
        RemoveComponent(GameComponentsLookup.LocalPlayerPos);
    }
}

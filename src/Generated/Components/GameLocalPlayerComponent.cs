public partial class GameEntity {

    public LocalPlayerComponent localPlayer { get { return (LocalPlayerComponent)GetComponent(GameComponentsLookup.LocalPlayer); } }
    public bool hasLocalPlayer { get { return HasComponent(GameComponentsLookup.LocalPlayer); } }

    /// <summary>
    /// Keeps a reference to the given GameEntity, not a copy, so reads through localPlayer.value
    /// see that entity's current state.
    /// </summary>
    public void AddLocalPlayer(GameEntity newValue) {
        var index = GameComponentsLookup.LocalPlayer;
        var component = (LocalPlayerComponent)CreateComponent(index, typeof(LocalPlayerComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a separate component through CreateComponent and swaps it in with ReplaceComponent;
    /// the attached component's value is not written.
    /// </summary>
    public void ReplaceLocalPlayer(GameEntity newValue) {
        var index = GameComponentsLookup.LocalPlayer;
        var component = (LocalPlayerComponent)CreateComponent(index, typeof(LocalPlayerComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveLocalPlayer() {
        RemoveComponent(GameComponentsLookup.LocalPlayer);
    }
}

public partial class GameEntity : IPlayerIdEntity {

    /// <summary>
    /// This part of GameEntity also declares IPlayerIdEntity. The getter casts the PlayerId slot
    /// without a presence check, so hasPlayerId comes first.
    /// </summary>
    public FishRun.PlayerIdComponent playerId { get { return (FishRun.PlayerIdComponent)GetComponent(GameComponentsLookup.PlayerId); } }
    public bool hasPlayerId { get { return HasComponent(GameComponentsLookup.PlayerId); } }

    /// <summary>
    /// The int is copied into a component from CreateComponent, which is then attached through
    /// AddComponent.
    /// </summary>
    public void AddPlayerId(int newValue) {
        var index = GameComponentsLookup.PlayerId;
        var component = (FishRun.PlayerIdComponent)CreateComponent(index, typeof(FishRun.PlayerIdComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same construction as AddPlayerId, handed to ReplaceComponent rather than AddComponent.
    /// </summary>
    public void ReplacePlayerId(int newValue) {
        var index = GameComponentsLookup.PlayerId;
        var component = (FishRun.PlayerIdComponent)CreateComponent(index, typeof(FishRun.PlayerIdComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerId() {
        RemoveComponent(GameComponentsLookup.PlayerId);
    }
}

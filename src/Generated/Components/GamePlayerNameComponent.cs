public partial class GameEntity {

    /// <summary>
    /// The getter casts the PlayerName slot without checking for it, so guard calls with
    /// hasPlayerName.
    /// </summary>
    public FishRun.PlayerNameComponent playerName { get { return (FishRun.PlayerNameComponent)GetComponent(GameComponentsLookup.PlayerName); } }
    public bool hasPlayerName { get { return HasComponent(GameComponentsLookup.PlayerName); } }

    /// <summary>
    /// Strings are immutable, so storing the reference means the saved name can't change through
    /// the caller's variable.
    /// </summary>
    public void AddPlayerName(string newValue) {
        var index = GameComponentsLookup.PlayerName;
        var component = (FishRun.PlayerNameComponent)CreateComponent(index, typeof(FishRun.PlayerNameComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds the component exactly as AddPlayerName does and passes it to ReplaceComponent instead
    /// of AddComponent.
    /// </summary>
    public void ReplacePlayerName(string newValue) {
        var index = GameComponentsLookup.PlayerName;
        var component = (FishRun.PlayerNameComponent)CreateComponent(index, typeof(FishRun.PlayerNameComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerName() {
        RemoveComponent(GameComponentsLookup.PlayerName);
    }
}

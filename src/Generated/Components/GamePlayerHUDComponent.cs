public partial class GameEntity {

    /// <summary>
    /// Reads the PlayerHUD slot and casts it without checking presence. Use hasPlayerHUD to guard
    /// access.
    /// </summary>
    public FishRun.PlayerHUDComponent playerHUD { get { return (FishRun.PlayerHUDComponent)GetComponent(GameComponentsLookup.PlayerHUD); } }
    public bool hasPlayerHUD { get { return HasComponent(GameComponentsLookup.PlayerHUD); } }

    /// <summary>
    /// The component is created for the PlayerHUD index and type, filled with newValue, and only
    /// then passed to AddComponent.
    /// </summary>
    public void AddPlayerHUD(FishRun.PlayerHUD newValue) {
        var index = GameComponentsLookup.PlayerHUD;
        var component = (FishRun.PlayerHUDComponent)CreateComponent(index, typeof(FishRun.PlayerHUDComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Differs from AddPlayerHUD only in the last call, which goes to ReplaceComponent instead of
    /// AddComponent.
    /// </summary>
    public void ReplacePlayerHUD(FishRun.PlayerHUD newValue) {
        var index = GameComponentsLookup.PlayerHUD;
        var component = (FishRun.PlayerHUDComponent)CreateComponent(index, typeof(FishRun.PlayerHUDComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerHUD() {
        RemoveComponent(GameComponentsLookup.PlayerHUD);
    }
}

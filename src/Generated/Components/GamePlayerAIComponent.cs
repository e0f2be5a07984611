public partial class GameEntity {

    /// <summary>
    /// Only casts what GetComponent returns for the PlayerAI index and makes no presence check, so
    /// hasPlayerAI should be tested first.
    /// </summary>
    public FishRun.PlayerAIComponent playerAI { get { return (FishRun.PlayerAIComponent)GetComponent(GameComponentsLookup.PlayerAI); } }
    public bool hasPlayerAI { get { return HasComponent(GameComponentsLookup.PlayerAI); } }

    /// <summary>
    /// Takes a component from CreateComponent and sets its value, and only then attaches it with
    /// AddComponent, so the component already carries its value when added.
    /// </summary>
    public void AddPlayerAI(FishRun.PlayerAIParam newValue) {
        var index = GameComponentsLookup.PlayerAI;
        var component = (FishRun.PlayerAIComponent)CreateComponent(index, typeof(FishRun.PlayerAIComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Runs the same steps as AddPlayerAI but ends in ReplaceComponent.
    /// </summary>
    public void ReplacePlayerAI(FishRun.PlayerAIParam newValue) {
        var index = GameComponentsLookup.PlayerAI;
        var component = (FishRun.PlayerAIComponent)CreateComponent(index, typeof(FishRun.PlayerAIComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemovePlayerAI() {
        RemoveComponent(GameComponentsLookup.PlayerAI);
    }
}

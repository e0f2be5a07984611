public partial class GameEntity {

    /// <summary>
    /// Cast-based getter with no null check; test hasControlledCharacter before reading
    /// controlledCharacter.
    /// </summary>
    public FishRun.ControlledCharacterComponent controlledCharacter { get { return (FishRun.ControlledCharacterComponent)GetComponent(GameComponentsLookup.ControlledCharacter); } }
    public bool hasControlledCharacter { get { return HasComponent(GameComponentsLookup.ControlledCharacter); } }

    /// <summary>
    /// The stored value is another GameEntity, so through this component one entity keeps a direct
    /// reference to a second one.
    /// </summary>
    public void AddControlledCharacter(GameEntity newValue) {
        var index = GameComponentsLookup.ControlledCharacter;
        var component = (FishRun.ControlledCharacterComponent)CreateComponent(index, typeof(FishRun.ControlledCharacterComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace builds and fills a new component the same way and hands it to ReplaceComponent,
    /// which lets the referenced entity be swapped.
    /// </summary>
    public void ReplaceControlledCharacter(GameEntity newValue) {
        var index = GameComponentsLookup.ControlledCharacter;
        var component = (FishRun.ControlledCharacterComponent)CreateComponent(index, typeof(FishRun.ControlledCharacterComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveControlledCharacter() {
        RemoveComponent(GameComponentsLookup.ControlledCharacter);
    }
}

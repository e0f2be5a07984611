public partial class GameEntity {

    /// <summary>
    /// Returns the component wrapping a UGrass; throws when none is attached.
    /// </summary>
    public FishRun.UGrassComponent uGrass { get { return (FishRun.UGrassComponent)GetComponent(GameComponentsLookup.UGrass); } }
    public bool hasUGrass { get { return HasComponent(GameComponentsLookup.UGrass); } }

    /// <summary>
    /// Wraps the given UGrass without copying. Throws if the entity already has one, where
    /// ReplaceUGrass would swap it.
    /// </summary>
    public void AddUGrass(UGrass newValue) {
        var index = GameComponentsLookup.UGrass;
        var component = (FishRun.UGrassComponent)CreateComponent(index, typeof(FishRun.UGrassComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceUGrass(UGrass newValue) {
        var index = GameComponentsLookup.UGrass;
        var component = (FishRun.UGrassComponent)CreateComponent(index, typeof(FishRun.UGrassComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Detaching returns the component to its pool; it throws when there is nothing to remove.
    /// </summary>
    public void RemoveUGrass() {
        RemoveComponent(GameComponentsLookup.UGrass);
    }
}

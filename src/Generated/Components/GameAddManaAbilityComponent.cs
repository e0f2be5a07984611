public partial class GameEntity {

    /// <summary>
    /// This shared fallback instance is used whenever the pool for the AddManaAbility index has
    /// nothing to pop.
    /// </summary>
    static readonly FishRun.AddManaAbilityComponent addManaAbilityComponent = new FishRun.AddManaAbilityComponent();

    public bool isAddManaAbility {
        get { return HasComponent(GameComponentsLookup.AddManaAbility); }
        set {
            // Setting the value it already has does nothing; true adds a pooled or shared
            // component, and false removes it.
            if (value != isAddManaAbility) {
                var index = GameComponentsLookup.AddManaAbility;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : addManaAbilityComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

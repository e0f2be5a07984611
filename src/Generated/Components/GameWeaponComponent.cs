public partial class GameEntity {

    /// <summary>
    /// Instance used when the Weapon pool is empty. Nothing is set on it, so one object serves
    /// every entity that takes it.
    /// </summary>
    static readonly FishRun.WeaponComponent weaponComponent = new FishRun.WeaponComponent();

    public bool isWeapon {
        get { return HasComponent(GameComponentsLookup.Weapon); }
        set {
            // Only a change of state reaches AddComponent or RemoveComponent, so repeated sets
            // cannot throw.
            if (value != isWeapon) {
                var index = GameComponentsLookup.Weapon;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : weaponComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}

/*
 * Empty flag component that marks an entity as a weapon by its presence.
 */
namespace FishRun {
    [Game]
    public class WeaponComponent : Entitas.IComponent {}

}

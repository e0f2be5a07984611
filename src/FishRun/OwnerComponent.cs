/*
 * Holds a direct reference to the game entity that owns this one.
 */
namespace FishRun {
    [Game]
    public class OwnerComponent : Entitas.IComponent
    {
        public GameEntity value;
    }
}

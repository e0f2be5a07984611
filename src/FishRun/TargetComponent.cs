/*
 * Holds a direct reference to another game entity as this one's target.
 */
using Entitas;

namespace FishRun
{
    [Game]
    public class TargetComponent : IComponent
    {
        public GameEntity value;
    }
}

/*
 * Unique game-context component that holds the battle's shared world config.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace FishRun
{
    [Game, Unique]
    public class WorldConfigComponent : IComponent
    {
        public WorldConfig value;
    }
}

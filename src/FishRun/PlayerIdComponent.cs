/*
 * Integer player id with a primary entity index, so each id maps to one entity.
 */
using Entitas.CodeGeneration.Attributes;

namespace FishRun {
    [Game]
    [Statistic]
    public class PlayerIdComponent : Entitas.IComponent
    {
        [PrimaryEntityIndex]
        public int value;
    }
}

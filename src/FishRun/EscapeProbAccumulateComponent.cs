/*
 * Escape chance given to a bitten target from world config; RemoveCaughter removes it on release.
 */
using Entitas;

namespace FishRun
{
    [Game]
    public class EscapeProbAccumulateComponent : IComponent
    {
        public int value;
    }
}

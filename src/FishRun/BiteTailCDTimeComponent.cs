/*
 * Remaining tail-bite cooldown, counted down by DecreaseBiteTailTimeSystem.
 */
using Entitas;

namespace FishRun
{
    [Game]
    public class BiteTailCDTimeComponent : IComponent
    {
        public float value;
    }
}

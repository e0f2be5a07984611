/*
 * Holds a float time value and the flag that lets respawn helpers fire.
 */
using Entitas;

namespace FishRun
{
    [Game]
    public class TimeComponent : IComponent
    {
        public float value;
    }
    
    [Game]
    public class CanRespawnComponent : IComponent
    {
        
    }
}

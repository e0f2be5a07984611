/*
 * Remaining time as a float, decreased each tick and removed once it is negative.
 */
namespace FishRun {
    [Game]
    public class TimerComponent : Entitas.IComponent
    {
        public float value;
    }
}

/*
 * Holds the ITrigger that TriggerDetectionSystem compares against each overlapped collider's
 * ITrigger.
 */
namespace FishRun {
	[Game]
    public class TriggerComponent : Entitas.IComponent
    {
        public ITrigger value;
    }
}

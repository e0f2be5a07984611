/*
 * Trigger event state: Triggered and TriggerExited flags plus enter and exit TriggerData lists.
 * TriggerCleanupSystem resets these each tick, and StarTriggerSystem reads the enter list.
 */
namespace FishRun {
	[Game]
	public class TriggeredComponent : Entitas.IComponent {}

	[Game]
	public class TriggerEnterComponent : Entitas.IComponent {
		public System.Collections.Generic.List<TriggerData> value;
	}

	[Game]
	public class TriggerExitComponent : Entitas.IComponent {
		public System.Collections.Generic.List<TriggerData> value;
	}

	[Game]
	public class TriggerExitedComponent : Entitas.IComponent {}
}

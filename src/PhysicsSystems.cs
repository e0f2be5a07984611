/*
 * Runs trigger cleanup, trigger detection and trigger processing, then box-cast collision
 * detection, in that order each tick.
 */
using UnityEngine;

public class PhysicsSystems : Feature {
	public PhysicsSystems(Contexts contexts, Services services)
	{
		Add(new TriggerCleanupSystem(contexts, services));
		Add(new TriggerDetectionSystem(contexts, services));
		Add(new TriggerProcessSystem(contexts, services));
		Add(new PhysicsDetectionSystem(contexts, services));
	}
}

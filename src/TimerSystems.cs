/*
 * Decrements all timers, then removes and destroys any that went negative.
 */
using UnityEngine;

public class TimerSystems : Feature {
	public TimerSystems(Contexts contexts,Services services) {
        Add(new DecreaseTimersSystem(contexts));
		Add(new RemoveTimersSystem(contexts));
	}
}

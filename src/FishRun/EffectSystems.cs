/*
 * Runs the effect systems in this order: removals, loading, deform particle playback, then removal
 * requests raised by finished effect timers.
 */
using UnityEngine;
using Entitas;

namespace FishRun
{
	public class EffectSystems : Feature 
	{
		public EffectSystems(Contexts contexts,Services services)
		{
			Add(new RemoveEffectSystem(contexts,services));
			Add(new EffectSystem(contexts,services));
			Add(new DeformEffectSystem(contexts));
			Add(new EffectTimerRemoveSystem(contexts,services));
		}
	}
}

/*
 * Runs tail scale copying, then tail position updates, each tick.
 */
using UnityEngine;

public class TailSystems : Feature {

	public TailSystems(Contexts contexts,Services services) {
		Add(new TailScaleSystem(contexts));
		Add(new TailPositionUpdateSystem(contexts));
	}
}

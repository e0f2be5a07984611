/*
 * Resets the previous tick's trigger state. Every entity flagged Triggered or TriggerExited loses
 * both flags and has its enter and exit lists emptied, so both lists must exist.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

public class TriggerCleanupSystem: IExecuteSystem {
	private readonly IGroup<GameEntity> _group;
	private readonly List<GameEntity> _buffer;

	public TriggerCleanupSystem(Contexts contexts,Services services) {
		_group = contexts.game.GetGroup(
			GameMatcher.AnyOf(
				GameMatcher.Triggered,
				GameMatcher.TriggerExited
			)
		);
		_buffer = new List<GameEntity>();
	}

	public void Execute() {
		// Clearing the flags drops entities from the group, but the returned array keeps the loop
		// stable.
		foreach (var entity in _group.GetEntities()) {
			entity.isTriggered = false;
			entity.triggerEnter.value.Clear();
			entity.isTriggerExited = false;
			entity.triggerExit.value.Clear();
		}
	}
}

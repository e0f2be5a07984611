/*
 * Each tick, pins every live tail to its owner. The tail's local offset is scaled per axis by the
 * owner's scale, rotated by the owner's rotation and added to the owner's position, and the
 * owner's rotation is copied. Tails whose owners have no Scale are skipped.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

public class  TailPositionUpdateSystem: IExecuteSystem {
	private readonly IGroup<GameEntity> _group;
	private readonly List<GameEntity> _buffer;

	public TailPositionUpdateSystem(Contexts contexts) {
		_group = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Tail,GameMatcher.Owner));
		_buffer = new List<GameEntity>();
	}

	public void Execute() {
		foreach (var a in _group.GetEntities(_buffer)) {
            if (a.isDead || !a.hasOwner || !a.owner.value.hasScale) {
                continue;
            }

            var owner = a.owner.value;
            // For example, an offset of (0,-1,0) with owner scale 2, no rotation and the owner at
            // (5,5,0) puts the tail at (5,3,0).
            var lp = new Vector3(
                    a.localPosition.value.x * owner.scale.value.x,
                    a.localPosition.value.y * owner.scale.value.y,
                    a.localPosition.value.z * owner.scale.value.z
                );
            var offset = owner.rotation.value * lp;
			a.ReplacePosition(owner.position.value + offset);
			a.ReplaceRotation(owner.rotation.value);
		}
	}
}

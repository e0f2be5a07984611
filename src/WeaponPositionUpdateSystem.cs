/*
 * Each frame, moves every weapon to its owner's position plus its local offset, then copies the
 * owner's rotation. The offset is scaled per axis by the owner's scale and then rotated. For
 * example, a local offset of (1,0,0) with scale (2,2,2), no rotation and the owner at (5,0,0)
 * places the weapon at (7,0,0).
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public class WeaponPositionUpdateSystem : IExecuteSystem {
    private readonly IGroup<GameEntity> _group;
    /// <summary>
    /// This buffer is refilled by GetEntities on each Execute.
    /// </summary>
    private readonly List<GameEntity> _buffer;

    public WeaponPositionUpdateSystem(Contexts contexts) {
        _group = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Weapon, GameMatcher.Owner));
        _buffer = new List<GameEntity>();
    }

    public void Execute() {
        foreach (var entity in _group.GetEntities(_buffer)) {
            // Weapons that are dead, have no owner, or whose owner has no scale are left where
            // they are.
            if (entity.isDead || !entity.hasOwner || !entity.owner.value.hasScale) {
                continue;
            }

            var owner = entity.owner.value;
            var localPos = new Vector3(entity.localPosition.value.x * owner.scale.value.x,
                entity.localPosition.value.y * owner.scale.value.y, entity.localPosition.value.z * owner.scale.value.z);
            var offset = owner.rotation.value * localPos;
            entity.ReplacePosition(owner.position.value + offset);
            entity.ReplaceRotation(owner.rotation.value);
        }
    }
}

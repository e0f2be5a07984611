/*
 * Adds each entity's Movement to its Position and stores the step length as Speed. If the entity
 * carries HitData, the proposed position is first pushed out of the hit target with
 * Physics.ComputePenetration.
 */
using UnityEngine;
using Entitas;

public class PositionUpdateSystem : IExecuteSystem
{
    private readonly IGroup<GameEntity> _group;
    private readonly GameContext _game;

    public PositionUpdateSystem(Contexts contexts)
    {
        _group = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Movement, GameMatcher.Position));
        _game = contexts.game;
    }

    public void Execute()
    {
        foreach (var entity in _group.GetEntities())
        {
            var movement = entity.movement.value; //移动量
            if (entity.hasHitData)
            {//碰撞解析 
                // Collision resolution tests the proposed position, not the current one.
                var pos = CheckOverlap(entity.hitData.value, entity.position.value + movement);
                entity.ReplacePosition(pos);
            }
            else
            {
                entity.ReplacePosition(entity.position.value + movement);
            }

            // Speed is the movement length before any push-out, and MoveSystem reads it back on
            // the next pass.
            entity.ReplaceSpeed(movement.magnitude);
        }
    }

    /// <summary>
    /// 碰撞检测 - 通过Unity3D物理引擎碰撞检测计算算法
    /// </summary>
    /// <param name="hitData">碰撞的检测数据,用于非穿透检测</param>
    /// <param name="pos">需要检测 Overlap 的 Vector 向量</param>
    private Vector3 CheckOverlap(CollisionData hitData, Vector3 pos)
    {
        var ret = Vector3.zero;
        var norm = 0f;

        // The source collider is tested at the proposed pos with its transform's current rotation,
        // against the target at its transform's current pose.
        var source = hitData.detector.collider.value.Collider;
        var target = hitData.target.collider.value.Collider;
        var result = source != null && target != null &&
            Physics.ComputePenetration(
                source, pos, source.transform.rotation,
                target, target.transform.position, target.transform.rotation,
                out ret, out norm);

        // ComputePenetration gives a push direction and a distance, and adding their product
        // separates the colliders. When either collider is null or they do not overlap, pos is
        // returned unchanged.
        if (result)
        {
            // If no distance or hit point was recorded, the push direction is stored as the hit
            // normal.
            if (hitData.distance == 0f && hitData.hitPoint == Vector3.zero)
            {
                hitData.hitNormal = ret.normalized;
            }
            return pos + ret * norm;
        }
        return pos;
    }
}

/*
 * Steers each live character that has no Catcher toward its move direction and produces its
 * per-step Movement. Calculate turns the 2D facing toward MoveDir with a force-based step, changes
 * speed by the force component along the facing, and may override speed while accelerating. It
 * then writes Facing, Rotation and Movement, which PositionUpdateSystem applies.
 */
using UnityEngine;
using Entitas;
using DataConfig;
using FishRun;

public class MoveSystem : IExecuteSystem
{
    private readonly IGroup<GameEntity> _group;
    private readonly GameContext _game;

    public MoveSystem(Contexts contexts)
    {
        _group = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.CharacterConfig, GameMatcher.Mass, GameMatcher.MoveDir, GameMatcher.Speed));
        _game = contexts.game;
    }

    public void Execute()
    {//更新鲨鱼的速度
        foreach (var entity in _group.GetEntities())
        {
            if (entity.isDead)
            {
                continue;
            }

            if (entity.hasCatcher)
            {
                continue;
            }

            Calculate(entity);
        }
    }

    private void Calculate(GameEntity entity)
    {
        var attr = entity.fishAttribute;

        var maxSpeed = (float)attr.MaxSpeed;
        var f = (float)attr.F;
        var a = (float)attr.A;
        var b = (float)attr.B;
        var c = (float)attr.C;
        var p = (float)attr.P;
        var minSpeedFactor = (float)attr.MinSpeedFactor;
        var minTurnRate = (float)attr.MinTurnRate;
        var maxTurnRate = (float)attr.MaxTurnRate;
        var m = entity.mass.value;
        var r = (float)0;
        var dir = (Vector2)entity.moveDir.value;
        var facing = entity.facing.value;
        var speed = (float)0;

        // With no input direction, speed stays 0, so movement is zero unless the accelerate
        // override below applies.
        if (dir.magnitude > 0.00001f)
        {
            // 当前的速度
            speed = entity.speed.value;
            // 转弯半径
            var t = Vector2.Angle(facing, dir);
            // Vector2.Angle gives 0 to 180 degrees. t is the actual gap, while v is clamped to the
            // turn-rate range and only feeds the turn force.
            var v = Mathf.Clamp(t, minTurnRate, maxTurnRate);
            v *= Mathf.Deg2Rad;
            t *= Mathf.Deg2Rad;
            // The sign of the cross product's z picks the turn side: facing (1,0) toward dir (0,1)
            // gives +1, a counterclockwise turn. Mathf.Sign returns 1 for 0, so exactly opposite
            // directions also turn that way.
            var crossValue = Vector3.Cross(facing, dir);
            var dirSign = Mathf.Sign(Vector3.Dot(crossValue, Vector3.forward));
            // The turn step in radians scales with fixedDeltaTime and is capped at t, so the
            // facing never passes the target direction.
            var r2 = Time.fixedDeltaTime * 6f * a * Mathf.Sin(v) * f / (m * (a * a + b * b));
            if (r2 > t)
            {
                r2 = t;
            }

            r2 *= dirSign;
            // 鱼身的朝向
            Transforms.Vec2DRotateAroundOrigin(ref facing, r2);
            // 以当前帧的朝向去施加进来的力, 反向施力当做阻力来看待
            r = Time.fixedDeltaTime * f * Mathf.Cos(t) / m / a;
            // r uses the cosine of the gap measured before turning. A gap of 0 adds the most, 90
            // degrees adds nothing, and beyond 90 degrees r is negative and slows the entity.
            // Speed is then clamped to between MinSpeedFactor times MaxSpeed and MaxSpeed.
            speed += r;
            speed = Mathf.Clamp(speed, minSpeedFactor * maxSpeed, maxSpeed);
        }

        // 巡弋或者加速状态
        if (entity.isAccelerate || entity.isBiteImmunity)
        {
            // Accelerate or BiteImmunity replaces the computed speed with SpeedRatio times
            // MaxSpeed, even when there is no input.
            var config = entity.characterConfig.value;
            var rate = (float)config.SpeedRatio;
            speed = rate * maxSpeed;
        }

        var movement = (Vector3)(facing.normalized * speed);
        // ChangeSoul locks the rotation to world forward and leaves Facing unwritten, though
        // Movement still follows the turned facing.
        if (entity.isChangeSoul)
        {
            var rot = Quaternion.LookRotation(Vector3.forward);
            entity.ReplaceRotation(rot);
        }
        else
        {
            entity.ReplaceFacing(facing);
            var rot = Quaternion.LookRotation(facing);
            entity.ReplaceRotation(rot);
        }
        entity.ReplaceMovement(movement);
    }
}

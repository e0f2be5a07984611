/*
 * Defines four singleton states for FishEntity, driven by comparing the fish's size and distance
 * with the player's. Idle wanders, and moves to Chase when the fish is bigger and near, Evade when
 * it is not bigger and near, or Die when it is not bigger and within eating range. Chase and Evade
 * fall back to Idle when the size relation flips or the player gets far enough away. Each Enter
 * turns arrive steering on and each Exit turns it off, and each Update resets maxSpeed for its
 * state. The fish's alarm object is shown only while evading.
 */
using UnityEngine;

namespace Obsolete
{
    public class ChaseState : Singleton<ChaseState>, IState<FishEntity>
    {
        public ChaseState()
        {

        }

        public void Enter(FishEntity entity)
        {
            entity.steering.ArriveOn();
            entity.SetChaseTarget();
            entity.steering.SetTarget(entity.chaseTarget);
            entity.SetNextChaseTime();
            entity.Data.alarm.gameObject.SetActive(false);
            // Starting a chase also rearms the item generator around the player.
            GameManager.Instance.StartItemGenerator();
        }

        public void Update(FishEntity entity)
        {
            // Uses the player's current data size, so a super buff that makes the player at least
            // as big ends the chase.
            if (entity.Data.size <= GameManager.Instance.player.size)
            {
                entity.stateMachine.ChangeState(Singleton<IdleState>.Instance);
                return;
            }

            var distance = Vector2.Distance(entity.position, GameManager.Instance.player.position);

            if (distance > entity.Data.exitChaseGuardingArea)
            {
                entity.stateMachine.ChangeState(Singleton<IdleState>.Instance);
                return;
            }

            if (distance < entity.Data.eatArea)
            {
                entity.stateMachine.ChangeState(Singleton<IdleState>.Instance);
                // The fish has caught the player: every role goes back to its default position,
                // which also stops the generator and clears items.
                GameManager.Instance.SetRoleDefaultPosition();
                return;
            }

            // Chasing uses its own speed limit, reapplied each frame.
            entity.maxSpeed = entity.Data.chaseSpeed;

            entity.ChaseMove();
        }

        public void Exit(FishEntity entity)
        {
            entity.steering.ArriveOff();
        }

        public bool OnMessage(FishEntity unit, Telegram msg)
        {
            return false;
        }
    }

    public class DieState : Singleton<DieState>, IState<FishEntity>
    {
        public DieState()
        {

        }

        public void Enter(FishEntity entity)
        {
            entity.velocity = Vector2.zero;
            // Velocity is zeroed first; Update does nothing, so the fish stays in this state until
            // Reborn changes it back to Idle.
            entity.Die();
        }

        public void Update(FishEntity entity)
        {

        }

        public void Exit(FishEntity entity)
        {

        }

        public bool OnMessage(FishEntity unit, Telegram msg)
        {
            return false;
        }

    }

    public class EvadeState : Singleton<EvadeState>, IState<FishEntity>
    {
        public EvadeState()
        {

        }

        public void Enter(FishEntity entity)
        {
            entity.steering.ArriveOn();
            // Entry gives the fish its base speed along its current heading.
            entity.velocity = entity.heading * entity.Data.speed;
            entity.SetEvadeTarget();
            entity.steering.SetTarget(entity.evadeTarget);
            entity.SetNextEvadeTime();
            entity.Data.alarm.gameObject.SetActive( true );
        }

        public void Update(FishEntity entity)
        {
            if (entity.Data.size > GameManager.Instance.player.size)
            {
                entity.stateMachine.ChangeState(Singleton<IdleState>.Instance);
                return;
            }

            var distance = Vector2.Distance(entity.position, GameManager.Instance.player.position);
            if (Vector2.Distance(entity.position, GameManager.Instance.player.position) < entity.Data.eatArea)
            {
                entity.stateMachine.ChangeState(Singleton<DieState>.Instance);
                return;
            }

            //超出守护区域
            if (Vector2.Distance(entity.position, GameManager.Instance.player.position) >= entity.Data.chaseGuardingArea)
            {
                // Fleeing lasts until the distance reaches chaseGuardingArea, the same value Idle
                // uses to start a chase.
                entity.stateMachine.ChangeState(Singleton<IdleState>.Instance);
                return;
            }

            // Evading swims at maxSpeed, which Idle replaces with speed.
            entity.maxSpeed = entity.Data.maxSpeed;

            entity.EvadeMove();
        }

        public void Exit(FishEntity entity)
        {
            entity.steering.ArriveOff();
        }

        public bool OnMessage(FishEntity unit, Telegram msg)
        {
            return false;
        }

    }

    public class IdleState : Singleton<IdleState>, IState<FishEntity>
    {
        public IdleState()
        {

        }

        public void Enter(FishEntity entity)
        {
            entity.steering.ArriveOn();
            entity.velocity = entity.heading * entity.Data.speed;
            entity.SetRandomTarget();
            entity.steering.SetTarget(entity.randomTarget);
            entity.Data.alarm.gameObject.SetActive( false );
        }

        public void Update(FishEntity entity)
        {
            // Wander speed is reapplied every frame, overriding the chase or evade limit left over
            // from the previous state.
            entity.maxSpeed = entity.Data.speed;
            var distance = Vector2.Distance(entity.position, GameManager.Instance.player.position);
            if (entity.Data.size <= GameManager.Instance.player.size)
            {
                // The eating check comes before the evade check, so a player close enough eats the
                // fish instead of triggering a flight.
                if (distance < entity.Data.eatArea)
                {
                    entity.stateMachine.ChangeState(Singleton<DieState>.Instance);
                    return;
                }

                //2. 则判断自己与主角的距离，如果距离小于某个设定值，且自己的体积小于等于主角的体积，那么转而进入警戒状态。
                if (distance < entity.Data.evadeGuardingArea)
                {
                    entity.stateMachine.ChangeState(Singleton<EvadeState>.Instance);
                    return;
                }
            }
            else
            {
                //2. 则判断自己与主角的距离，如果距离小于某个设定值，且自己的体积大于主角的体积，那么转而进入主动攻击状态。
                if (distance < entity.Data.chaseGuardingArea)
                {
                    entity.stateMachine.ChangeState(Singleton<ChaseState>.Instance);
                    return;
                }
            }

            // Wandering continues only when no transition fired this frame.
            entity.RandomMove();
        }

        public void Exit(FishEntity entity)
        {
            entity.steering.ArriveOff();
        }

        public bool OnMessage(FishEntity unit, Telegram msg)
        {
            return false;
        }

    }
}

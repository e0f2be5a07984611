/*
 * Runs sea creature AI as a per-tick state machine stored in each entity's AIParam. Patrol wanders
 * in random directions, bouncing off hit bodies and world edges, until a live non-god character
 * comes within spotting range. Sprint then charges repeatedly at points scattered around that
 * character and kills any live non-god character inside the attack radius. Birth holds a fixed
 * pose until its timer ends, and Died shrinks the creep before flagging it dead. Movement is
 * written as facing, rotation and movement components; position itself is never set here. Config
 * radii and speeds are scaled by 0.01, times by 0.001.
 */
using Entitas;
using UnityEngine;

namespace FishRun
{
    /// <summary>
    /// 海怪的AI
    /// </summary>
    public class AISystem : IExecuteSystem
    {
        private readonly GameContext _game;
        private readonly Services _services;
        /// <summary>
        /// Every creep scans all of these characters each tick, both for spotting and for attack
        /// hits.
        /// </summary>
        private readonly IGroup<GameEntity> _players;
        private readonly IGroup<GameEntity> _ai1Group;
        private readonly IGroup<GameEntity> _ai2Group;

        public AISystem(Contexts contexts, Services services)
        {
            _game = contexts.game;
            _services = services;
            _players = _game.GetGroup(GameMatcher.Character);
            _ai1Group = _game.GetGroup(GameMatcher.AI);
            _ai2Group = _game.GetGroup(GameMatcher.AI2);
        }

        public void Execute()
        {
            // AI等到玩家靠近才被唤醒
            UpdateAI1();
        }

        /// <summary>
        /// 更新 AI 1 海怪
        /// </summary>
        private void UpdateAI1()
        {
            // Each creep is handled on its own; once its own isDead flag is set, for example when
            // its Died countdown ends, it is skipped on every later tick.
            foreach (GameEntity creep in _ai1Group)
            {
                if (creep.isDead)
                    continue;

                // AIParam is a reference held by the component, so the writes below persist
                // without replacing the component.
                AIParam aIParam = creep.aI.value;
                Config.CreepConfig config = creep.creepConfig.value;

                Vector3 creepPosition = creep.position.value;

                if (aIParam.status == AIStatus.Patrol)
                {
                    // 检测角色
                    foreach (GameEntity character in _players)
                    {
                        if (character.isDead) continue;

                        Vector3 characterPosition = character.position.value;

                        // God-mode characters are never spotted, so they cannot start a sprint.
                        if (!character.isGod)
                        {
                            // Squared distances avoid a square root; SpottingRadius 500 gives 500
                            // * 500 * 0.0001 = 25, which means within 5 units.
                            if ((characterPosition - creepPosition).sqrMagnitude <= config.SpottingRadius * config.SpottingRadius * 0.0001f)
                            {
                                SetSprintStatus(character, config, aIParam);
                                // Only the first character found in range becomes the target.
                                break;
                            }
                        }
                    }

                    if (aIParam.status == AIStatus.Sprint)
                    {
                        // On the spotting tick the creep skips its patrol timer and movement; the
                        // sprint starts next tick with the rest wait.
                        continue;
                    }

                    // 巡逻CD
                    aIParam.patrolTime -= LockStep.LockStepConst.fixedTime;

                    // 改变移动轨迹
                    if (aIParam.patrolTime <= 0)
                    {
                        // When the timer runs out, a new random heading and duration are drawn;
                        // MoveTime1 2000 and MoveTime2 5000 give a duration between 2 and 5.
                        SetPatrolStatus(creep, aIParam, config.MoveTime1 * 0.001f, config.MoveTime2 * 0.001f);
                    }

                    // 碰撞检测
                    IsCollisionOther(creep);
                    // Runs after the hit check, so a wall bounce reflects the direction the hit
                    // bounce already produced.
                    IsCollisionWall(creep);

                    // 当前移动
                    Move(creep, config, AIStatus.Patrol);
                }
                else if (aIParam.status == AIStatus.Sprint)
                {
                    // 碰撞检测
                    foreach (GameEntity character in _players)
                    {
                        if (character.isDead) continue;

                        Vector3 characterPosition = character.position.value;

                        // Every live character in attack radius is hit, not just the target; the
                        // kill statistic is recorded only for those who die, not god-mode ones.
                        if ((characterPosition - creepPosition).sqrMagnitude <= config.AttackRadius * config.AttackRadius * 0.0001f)
                        {
                            if (!character.isGod)
                            {
                                // 统计海怪击杀,策划需求
                                _services.StatisticService.ArchiveData(character.owner.value.playerId.value, 
                                    AutoGen.StatistiCategory.SeaMonsterKill, 1);
                                character.isDead = true;
                                // The attack animation is replaced once for each character killed.
                                creep.ReplaceAnimation("NPC_Attack");
                            }
                        }
                    }

                    // The target can be gone for several reasons, including being killed by the
                    // loop above in this same tick.
                    GameEntity target = aIParam.Target;
                    // 丢失目标
                    if (target == null || target.isDead || target.isDestroyed)
                    {
                        // Losing the target returns the creep to Patrol with a fresh heading, and
                        // it moves at once instead of idling for a tick.
                        SetPatrolStatus(creep, aIParam, config.MoveTime1 * 0.001f, config.MoveTime2 * 0.001f);
                        Move(creep, config, AIStatus.Patrol);

                        continue;
                    }

                    // restTime counts down the pause before each charge; while it is positive the
                    // creep waits and does not move.
                    if (aIParam.restTime > 0)
                    {
                        aIParam.restTime -= Time.fixedDeltaTime;
                        if (aIParam.restTime <= 0f)
                        {
                            // When the pause ends, a charge point is picked around the target's
                            // current position, offset by a random amount within ±AttackRange[0]
                            // on x and ±AttackRange[1] on y, unscaled.
                            int offsetX = RandomHelper.Range(config.AttackRange[0] * -1, config.AttackRange[0]);
                            int offsetY = RandomHelper.Range(config.AttackRange[1] * -1, config.AttackRange[1]);

                            // 选择攻击目标
                            aIParam.targetPoint = aIParam.Target.position.value + new Vector3(offsetX, offsetY, 0f);

                            // 避免坐标出界造成问题
                            aIParam.targetPoint = SingletonMono<GameController>.Instance.LimitPosInWorld(aIParam.targetPoint);
                        }
                        // The aim is fixed here and the charge begins next tick, so the point does
                        // not follow the target during a charge.
                        continue;
                    }

                    // 撞击回去
                    if (creep.hasHitData)
                    {
                        // A collision during a charge ends the sprint and returns the creep to
                        // Patrol without moving it this tick.
                        SetPatrolStatus(creep, aIParam, config.MoveTime1 * 0.001f, config.MoveTime2 * 0.001f);
                        continue;
                    }

                    // Facing and moveDir point straight at the charge point, so charges turn
                    // instantly instead of through Move's gradual turning.
                    Vector3 dir = aIParam.targetPoint - creep.position.value;
                    creep.ReplaceFacing(dir.normalized);
                    creep.ReplaceMoveDir(dir.normalized);

                    if (dir.sqrMagnitude < 1f)
                    {
                        // Coming within 1 unit of the point counts as arrival. Each arrival uses
                        // up one charge, starts a new rest wait and drops speed back to patrol
                        // speed for the next run-up.
                        aIParam.shootTimes--;
                        // After the last charge the sprint ends and the creep resumes patrolling
                        // in the same tick.
                        if (aIParam.shootTimes <= 0)
                        {
                            // 结束攻击
                            SetPatrolStatus(creep, aIParam, config.MoveTime1 * 0.001f, config.MoveTime2 * 0.001f);
                            Move(creep, config, AIStatus.Patrol);
                            continue;
                        }

                        // 攻击间隔
                        aIParam.restTime = config.RestTime * 0.001f;

                        // 恢复速度
                        creep.ReplaceSpeed(config.Patrolspeed * 0.01f);
                    }
                    else
                    {
                        // 加速
                        float speed = creep.speed.value + config.AcceleratedSpeed * 0.01f * Time.fixedDeltaTime;
                        // Patrolspeed 200 and AttackSpeed 600 keep speed between 2 and 6;
                        // AcceleratedSpeed 1000 at a 0.02 step adds 0.2 per tick.
                        speed = Mathf.Clamp(speed, config.Patrolspeed * 0.01f, config.AttackSpeed * 0.01f);
                        creep.ReplaceSpeed(speed);

                        Vector2 facing = creep.facing.value;
                        Quaternion qua = Quaternion.LookRotation(facing);
                        creep.ReplaceRotation(qua);

                        // 移动
                        Vector3 movement = facing * speed * Time.fixedDeltaTime;
                        // Movement is the distance for this tick: speed times the fixed delta
                        // along facing.
                        creep.ReplaceMovement(movement);
                    }
                }
                else if (aIParam.status == AIStatus.Birth)
                {
                    // Birth uses patrolTime as its countdown and keeps the creep turned to
                    // Vector3.back until the countdown ends.
                    aIParam.patrolTime -= LockStep.LockStepConst.fixedTime;

                    // 改变移动轨迹
                    if (aIParam.patrolTime <= 0)
                    {
                        SetPatrolStatus(creep, aIParam, config.MoveTime1 * 0.001f, config.MoveTime2 * 0.001f);
                    }
                    else
                    {
                        Quaternion qua = Quaternion.LookRotation(Vector3.back);
                        creep.ReplaceRotation(qua);
                    }
                }
                else if (aIParam.status == AIStatus.Died)
                {
                    // Died also uses patrolTime as its countdown, which SetDiedStatus presets to
                    // DiedTIme * 0.001.
                    aIParam.patrolTime -= LockStep.LockStepConst.fixedTime;
                    if (aIParam.patrolTime > 0)
                    {
                        Quaternion qua = Quaternion.LookRotation(Vector3.forward);
                        creep.ReplaceRotation(qua);

                        // Scale shrinks linearly from 1 toward 0. With DiedTIme 2000 the countdown
                        // starts at 2, so s = 2 / 2000 * 1000 = 1, and halfway through s = 0.5.
                        float s = aIParam.patrolTime / config.DiedTIme * 1000;
                        creep.ReplaceScale(new Vector3(s, s, s));
                    }
                    else
                    {
                        creep.isDead = true;
                    }
                }
            }
        }

        /// <summary>
        /// 设置海怪随机战巡逻状态
        /// </summary>
        private void SetPatrolStatus(GameEntity creep, AIParam aIParam, float time1, float time2)
        {
            // The heading angle is drawn in whole degrees, and the patrol duration is drawn
            // between the two scaled times.
            int rd = RandomHelper.Range(0, 360);
            float time = RandomHelper.Range(time1, time2);

            aIParam.status = AIStatus.Patrol;
            aIParam.patrolTime = time;

            Vector2 dir = new Vector2(Mathf.Cos(rd * Mathf.Deg2Rad), Mathf.Sin(rd * Mathf.Deg2Rad));
            creep.ReplaceMoveDir(dir);
        }

        /// <summary>
        /// 设置海怪进入冲刺状态
        /// </summary>
        private void SetSprintStatus(GameEntity character, Config.CreepConfig config, AIParam aIParam)
        {
            // 有玩家进入视野，进入攻击状态
            aIParam.status = AIStatus.Sprint;
            // Number of charges before the sprint gives up, drawn from the configured pair.
            aIParam.shootTimes = RandomHelper.Range(config.ShootTimes[0], config.ShootTimes[1]);
            aIParam.Target = character;
            // The first charge waits a full rest period before any aim point is chosen.
            aIParam.restTime = config.RestTime * 0.001f;
        }

        /// <summary>
        /// 设置海怪成死亡状态
        /// </summary>
        private void SetDiedStatus(Config.CreepConfig config, AIParam aIParam)
        {
            aIParam.status = AIStatus.Died;
            aIParam.patrolTime = config.DiedTIme * 0.001f;
            aIParam.Target = null;
            aIParam.restTime = 0;
        }

        /// <summary>
        /// Move
        /// </summary>
        private void Move(GameEntity creep, Config.CreepConfig config, AIStatus status)
        {
            // Turns facing toward moveDir by at most turnSpeed degrees per second. It then writes
            // the rotation and a movement vector along the new facing.
            Vector2 facing = creep.facing.value;
            Vector3 moveDir = creep.moveDir.value;

            // The signed angle about the z axis tells which way to turn; Mathf.Sign returns 1 for
            // an angle of 0.
            float angleFinal = Vector3.SignedAngle(facing, moveDir, Vector3.forward);
            float sign = Mathf.Sign(angleFinal);

            int turnSpeed = (status == AIStatus.Patrol) ? config.TurnSpeed : config.AttackReturnSpeed;
            // TurnSpeed 90 at a 0.02 step allows 1.8 degrees this tick.
            float angleThisFrame = turnSpeed * Time.fixedDeltaTime * sign;

            // 超出角度变换
            if (Mathf.Abs(angleFinal) <= Mathf.Abs(angleThisFrame))
            {
                // When less than a full step remains, the turn lands exactly on moveDir instead of
                // overshooting and swinging back.
                angleThisFrame = angleFinal;
            }

            // 方向
            facing = Quaternion.AngleAxis(angleThisFrame, Vector3.forward) * facing;
            // The new facing is stored first. A zero facing is swapped for right only when
            // building the rotation, because LookRotation needs a non-zero vector.
            creep.ReplaceFacing(facing);

            // 计算动画方向
            Quaternion qua = Quaternion.LookRotation((facing == Vector2.zero) ? Vector2.right : facing);
            creep.ReplaceRotation(qua);

            // 速度
            float speed = ((status == AIStatus.Patrol) ? config.Patrolspeed : config.AttackSpeed) * 0.01f;

            // 移动
            Vector3 movement = facing * speed * Time.fixedDeltaTime;
            // Unlike the sprint branch, speed here is the fixed value for the status, with no
            // acceleration, and the speed component is not read.
            creep.ReplaceMovement(movement);
        }

        #region Warm - 温柔的老海怪环游太平洋
        /// <summary>
        /// 更新 AI 2 海怪
        /// </summary>
        private void UpdateAI2()
        {
            // Wanderers touched by a character roll a drop and flag themselves dead; the others
            // patrol the same way AI1 creeps do.
            foreach (GameEntity creep in _ai2Group)
            {
                if (creep.isDead)
                    continue;

                AIParam2 aIParam = creep.aI2.value;
                Config.CreepConfig config = creep.creepConfig.value;

                Vector3 creepPosition = creep.position.value;

                // 碰撞检测
                foreach (GameEntity character in _players)
                {
                    if (character.isDead) continue;

                    Vector3 characterPosition = character.position.value;

                    // Unlike the AI1 checks, god-mode characters also count for this contact.
                    if ((characterPosition - creepPosition).sqrMagnitude <= config.AttackRadius * config.AttackRadius * 0.0001f)
                    {
                        // 设置死亡状态
                        aIParam.status = AIStatus.Died;
                        // Only the first character in range is recorded, and the creep is finished
                        // within this same tick.
                        aIParam.Target = character;

                        break;
                    }
                }

                // 死亡处理
                if (aIParam.status == AIStatus.Died)
                {
                    // 检查掉落
                    if(config.DropList.Count > 0)
                    {
                        // One drop id is picked by random index from the configured list; an empty
                        // list skips the roll.
                        int index = RandomHelper.Range(0, config.DropList.Count);
                        int prop = config.DropList[index];
                        // The chosen drop is only logged here, together with the touching player's
                        // id.
                        Debug.LogFormat(" ==> 玩家 {0} 碰了美人鱼，获取了一个随机道具 {1}", aIParam.Target.owner.value.playerId.value, prop);
                    }

                    // 销毁自身
                    creep.isDead = true;
                    continue;
                }

                // 巡逻CD
                aIParam.patrolTime -= LockStep.LockStepConst.fixedTime;

                // 改变移动轨迹
                if (aIParam.patrolTime <= 0)
                {
                    // Does the same random re-heading as SetPatrolStatus without touching the
                    // status field.
                    int rd = RandomHelper.Range(0, 360);
                    float time = RandomHelper.Range(config.MoveTime1 * 0.001f, config.MoveTime2 * 0.001f);

                    aIParam.patrolTime = time;

                    Vector2 dir = new Vector2(Mathf.Cos(rd * Mathf.Deg2Rad), Mathf.Sin(rd * Mathf.Deg2Rad));
                    creep.ReplaceMoveDir(dir);
                }

                // 碰撞检测
                IsCollisionOther(creep);
                // Comes after the hit check, so both bounces combine within one tick.
                IsCollisionWall(creep);

                // 当前移动
                Move(creep, config, AIStatus.Patrol);
            }
        }
        #endregion

        #region Rush - 愤怒的狂暴海怪冲撞南极洲
        /// <summary>
        /// 进行出界测试
        /// </summary>
        /// <param name="pos">目标位置</param>
        /// <returns>受阻情况</returns>
        private Vector2 IsOutMap(Vector3 pos)
        {
            // Flags each axis where pos is within 0.01 of a world edge or beyond it, using a sign
            // that points back inside.
            Vector2 flag = Vector2.zero;
            WorldConfig config = _game.worldConfig.value;

            // worldLeft and worldDown are negated, so they hold positive distances from the
            // origin. With worldRight 10, x = 9.995 exceeds 9.99 and sets x to -1.
            if (pos.x > config.worldRight - 0.01f)
                flag.x = -1;
            else if (pos.x < -config.worldLeft + 0.01f)
                flag.x = 1;

            if (pos.y > config.worldUp - 0.01f)
                flag.y = -1;
            else if (pos.y < -config.worldDown + 0.01f)
                flag.y = 1;

            return flag;
        }

        /// <summary>
        /// 反射方向
        /// </summary>
        private Vector2 ReflectionDir(Vector2 originDir, Vector2 normal)
        {
            // The normal is normalized first, so a corner flag (-1, -1) acts as a 45 degree wall.
            // Moving (1, 0) against a right wall (-1, 0) gives (-1, 0).
            return Vector2.Reflect(originDir, normal.normalized);
        }

        /// <summary>
        /// 旋转方向
        /// </summary>
        private Vector2 RotationVec(Vector2 origin, Vector2 target, float angle)
        {
            float angleFinal = Vector3.SignedAngle(origin, target, Vector3.forward);
            float sign = Mathf.Sign(angleFinal);
            // Turns origin a fixed 5 * Time.deltaTime degrees toward the side where target lies;
            // at a 0.02 delta that is 0.1 degrees.
            return Quaternion.AngleAxis(5f * Time.deltaTime * sign, Vector3.forward) * origin;
        }

        /// <summary>
        /// Collision Other
        /// </summary>
        private bool IsCollisionOther(GameEntity creep)
        {
            // A hit mirrors the current facing about the contact normal.
            if (creep.hasHitData)
            {
                // hit 状态的检查
                CollisionData hit = creep.hitData.value;
                Vector2 facing = Vector2.Reflect(creep.facing.value, hit.hitNormal);
                creep.ReplaceFacing(facing);
                // moveDir is set to match facing, so Move sees no turn left to make and the bounce
                // takes effect at once.
                creep.ReplaceMoveDir(facing);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Collision Wall
        /// </summary>
        private bool IsCollisionWall(GameEntity creep)
        {
            // 获取下个位置
            Vector2 mark = IsOutMap(creep.position.value);
            // Tests the creep's current position against the world edges.
            if (mark != Vector2.zero)
            {
                // 改变方向
                Vector2 facing = ReflectionDir(creep.moveDir.value, mark);
                // The reflected moveDir replaces both facing and moveDir, so the bounce is
                // immediate rather than a gradual turn.
                creep.ReplaceFacing(facing);
                creep.ReplaceMoveDir(facing);

                return true;
            }

            return false;
        }
        #endregion
    }
}

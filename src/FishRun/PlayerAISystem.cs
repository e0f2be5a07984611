/*
 * Drives AI-controlled players each tick through a state machine kept on their PlayerAI component:
 * chase a lower-level character, flee a higher-level one, head for the nearest star, or ramble in
 * a random direction. Each state steers by writing MoveDir on the controlled character and counts
 * down CD. When CD expires, the state rechecks or drops its target. A dropped state becomes None,
 * and the block at the end picks a new state in the same tick. Hits and map edges reflect the
 * heading and set IsCollision, which pauses steering until the next recheck. Sight is squared so
 * it can be compared with squared distances.
 */
using Entitas;

using LockStep;

using Number;

using UnityEngine;

using Vector3 = UnityEngine.Vector3;

namespace FishRun
{
    public class PlayerAISystem : IExecuteSystem
    {
        private readonly GameContext _game;
        private readonly Services _services;
        private readonly StatusContext _status;
        private readonly IGroup<GameEntity> _players;
        private readonly IGroup<GameEntity> _stars;
        private readonly IGroup<GameEntity> _aiPlayers;

        public PlayerAISystem(Contexts contexts, Services services)
        {
            _game = contexts.game;
            _status = contexts.status;
            _services = services;
            _players = _game.GetGroup(GameMatcher.Player);
            _stars = _game.GetGroup(GameMatcher.Star);
            _aiPlayers = _game.GetGroup(GameMatcher.AllOf(GameMatcher.PlayerAI, GameMatcher.Player));
        }

        public void Execute()
        {
            // AI players with no character have their AI reset; dead or destroyed characters keep
            // their AI state untouched.
            foreach(var e in _aiPlayers)
            {
                var selfAI = e.playerAI.value;
                if(!e.hasControlledCharacter)
                {
                    selfAI.Reset();
                    continue;
                }

                var self = e.controlledCharacter.value;
                if(self.isDead || self.isDestroyed)
                {
                    continue;
                }

                var level = self.level.value;
                var pos = self.position.value;
                // Config.Sight is in hundredths and is squared to match sqrMagnitude. For example,
                // Sight 500 means 5 units, stored as 25.
                var sight = selfAI.Config.Sight * selfAI.Config.Sight * 0.01f * 0.01f;
                
                
                // TurboCD counts down in every state, so turbo can become ready while rambling or
                // chasing stars.
                selfAI.TurboCD -= LockStepConst.fixedTime;
                if (selfAI.status == PlayerAIStatus.PursuitHumblePlayer)
                {
                    if (selfAI.Target == null || selfAI.Target.isDead || selfAI.Target.isDestroyed)
                    {
                        selfAI.Target = null;
                        selfAI.status = PlayerAIStatus.None;
                    }
                    else if (selfAI.Target.hasCatcher && selfAI.Target.catcher.value != self)
                    {
                        selfAI.Target = null;
                        selfAI.status = PlayerAIStatus.None;
                    }
                    else
                    {
                        var moveDir = selfAI.Target.position.value - pos;
                        // CD expiry is the recheck point. The target is dropped if it is out of
                        // sight or no longer lower level; otherwise the check timer restarts. The
                        // collision flag is cleared either way, so steering resumes.
                        if (selfAI.CD < 0)
                        {
                            if (moveDir.sqrMagnitude >= sight || selfAI.Target.level.value >= level)
                            {
                                selfAI.Target = null;
                                selfAI.status = PlayerAIStatus.None;
                            }
                            else
                            {
                                selfAI.CD = selfAI.Config.CheckHumbelPlayerCD * 0.001f;
                            }

                            selfAI.IsCollision = false;
                        }
                        else
                        {
                            // Steering toward the target is skipped while bouncing, during this
                            // AI's own bite hold, and until TurnCD expires, which limits turns to
                            // about one every 0.1 seconds.
                            if (!selfAI.IsCollision && !self.hasBiteTime && selfAI.TurnCD < 0)
                            {
                                self.ReplaceMoveDir(moveDir.normalized);
                                if(selfAI.TurnCD < 0) selfAI.TurnCD = 0.1f;
                            }

                            // A hit reflects the heading; the flag keeps that bounce from being
                            // overwritten until the next recheck.
                            var outMap = IsCollisionOther(self);
                            if (outMap)
                            {
                                selfAI.IsCollision = outMap;
                            }

                            if (selfAI.TurboCD < 0)
                            {
                                // Turbo (spell 1001) is cast only when moving within TurboAngle
                                // degrees of the facing; TruboCD is in milliseconds.
                                var angle = Vector3.Angle(self.moveDir.value, self.facing.value);
                                if (angle <= selfAI.Config.TurboAngle)
                                {
                                    _services.SpellService.CastSpell(self.owner.value.playerId.value, 1001);
                                    selfAI.TurboCD = selfAI.Config.TruboCD * 0.001f;
                                }
                                
                            }
                            
                            selfAI.CD -= LockStepConst.fixedTime;
                            selfAI.TurnCD -= LockStepConst.fixedTime;
                        }
                    }
                }
                else if (selfAI.status == PlayerAIStatus.EscapeNoblePlayer)
                {
                    if (selfAI.Target == null || selfAI.Target.isDead || selfAI.Target.isDestroyed)
                    {
                        selfAI.Target = null;
                        selfAI.status = PlayerAIStatus.None;
                    }
                    else
                    {
                        // The flee direction points away from the target, the reverse of the chase
                        // vector.
                        var moveDir = pos - selfAI.Target.position.value;
                        if (selfAI.CD < 0)
                        {
                            // The flee ends once the target is out of sight or no longer higher
                            // level.
                            if (moveDir.sqrMagnitude >= sight || selfAI.Target.level.value <= level)
                            {
                                selfAI.Target = null;
                                selfAI.status = PlayerAIStatus.None;
                            }
                            else
                            {
                                selfAI.CD = selfAI.Config.CheckNoblePlayerCD * 0.001f;
                            }

                            selfAI.IsCollision = false;
                        }
                        else
                        {
                            if (!selfAI.IsCollision)
                            {
                                self.ReplaceMoveDir(moveDir.normalized);
                            }

                            // Fleeing also bounces off map edges; the || skips the wall check when
                            // a hit has already reflected the heading.
                            var outMap = IsCollisionOther(self) || IsCollisionWall(self);
                            if (outMap)
                            {
                                selfAI.IsCollision = outMap;
                            }

                            // Unlike the chase, the flee casts turbo whenever it is ready,
                            // whatever the angle.
                            if (selfAI.TurboCD < 0)
                            {
                                _services.SpellService.CastSpell(self.owner.value.playerId.value, 1001);
                                selfAI.TurboCD = selfAI.Config.TruboCD * 0.001f;
                            }

                            selfAI.CD -= LockStepConst.fixedTime;
                        }
                    }
                }
                else if (selfAI.status == PlayerAIStatus.EatStar)
                {
                    if (selfAI.Target == null || selfAI.Target.isDead || selfAI.Target.isDestroyed)
                    {
                        selfAI.Target = null;
                        selfAI.status = PlayerAIStatus.None;
                    }
                    else
                    {
                        var moveDir = (selfAI.Target.position.value - pos);
                        // For stars, CD is a time limit rather than a recheck, so its expiry
                        // always drops the star.
                        if (selfAI.CD < 0)
                        {
                            selfAI.Target = null;
                            selfAI.status = PlayerAIStatus.None;
                        }
                        else
                        {
                            if (!selfAI.IsCollision && selfAI.TurnCD < 0)
                            {
                                self.ReplaceMoveDir(moveDir.normalized);
                                // TurnCD of 1 refreshes the heading toward the star at most once
                                // per second.
                                if(selfAI.TurnCD < 0) selfAI.TurnCD = 1;
                            }

                            var outMap = IsCollisionOther(self);
                            if (outMap)
                            {
                                selfAI.IsCollision = outMap;
                            }

                            selfAI.CD -= LockStepConst.fixedTime;
                            selfAI.TurnCD -= LockStepConst.fixedTime;
                        }
                    }
                }
                else if (selfAI.status == PlayerAIStatus.Ramble)
                {
                    // Ramble keeps its random heading until the MoveCD time runs out; hits and
                    // walls still reflect it, and the results are not needed.
                    if (selfAI.CD < 0)
                    {
                        selfAI.Target = null;
                        selfAI.status = PlayerAIStatus.None;
                    }
                    else
                    {
                        IsCollisionOther(self);
                        IsCollisionWall(self);

                        selfAI.CD -= LockStepConst.fixedTime;
                    }
                }

                // Players take priority over stars, and stars over rambling; each new state gets
                // its own check interval from config, in milliseconds.
                if (selfAI.status == PlayerAIStatus.None)
                {
                    var playerTarget = CheckPlayers(level, pos, sight);
                    if (playerTarget != null)
                    {
                        // CheckPlayers never returns an equal-level character, so anything not
                        // lower is higher and is fled.
                        var isPursuit = level > playerTarget.level.value;
                        if (isPursuit)
                        {
                            selfAI.status = PlayerAIStatus.PursuitHumblePlayer;
                            selfAI.CD = selfAI.Config.CheckHumbelPlayerCD * 0.001f;
                        }
                        else
                        {
                            selfAI.status = PlayerAIStatus.EscapeNoblePlayer;
                            selfAI.CD = selfAI.Config.CheckNoblePlayerCD * 0.001f;
                        }

                        selfAI.Target = playerTarget;
                    }
                    else
                    {
                        var starTarget = CheckStars(pos, sight);
                        if (starTarget != null)
                        {
                            selfAI.status = PlayerAIStatus.EatStar;
                            selfAI.CD = selfAI.Config.CheckStarCD * 0.001f;
                            selfAI.Target = starTarget;
                        }
                        else
                        {
                            selfAI.status = PlayerAIStatus.Ramble;
                            selfAI.CD = selfAI.Config.MoveCD * 0.001f;
                            selfAI.Target = null;

                            // A random angle in degrees becomes a unit heading in the x-y plane.
                            // For example, 90 gives (0, 1, 0).
                            var dir = RandomHelper.Range(0, 360);
                            var randDir = new Vector3(Mathf.Cos(dir * Mathf.Deg2Rad), Mathf.Sin(dir * Mathf.Deg2Rad), 0);
                            self.ReplaceMoveDir(randDir);
                        }
                    }

                    selfAI.IsCollision = false;
                }
                
                // Draws the heading 10 units ahead as a red line in the Unity scene view.
                Debug.DrawLine(pos, self.moveDir.value.normalized * 10 + pos, Color.red);
            }
        }

        /// <summary>
        /// Finds, within sight, the nearest living lower-level character and the nearest
        /// higher-level one in one pass, returning the lower one if any. Equal levels are ignored,
        /// which also excludes the searcher's own character.
        /// </summary>
        private GameEntity CheckPlayers(int selfLevel, Vector3 selfPos, float sight)
        {
            GameEntity humblePlayerTarget = null;
            GameEntity noblePlayerTarget = null;
            float minDis1 = sight;
            float minDis2 = sight;
            foreach (var player in _players)
            {
                if (!player.hasControlledCharacter)
                {
                    continue;
                }

                var other = player.controlledCharacter.value;
                if (other.isDead || other.isDestroyed)
                {
                    continue;
                }

                var otherLevel = other.level.value;
                var otherPos = other.position.value;

                if (otherLevel < selfLevel)
                {
                    var dis = (otherPos - selfPos).sqrMagnitude;
                    if (dis < minDis1)
                    {
                        // A lower-level character already held by a biter is never chosen.
                        if(other.hasCatcher) continue;
                        humblePlayerTarget = other;
                        minDis1 = dis;
                    }
                }
                else if (otherLevel > selfLevel)
                {
                    var dis = (otherPos - selfPos).sqrMagnitude;
                    if (dis < minDis2)
                    {
                        noblePlayerTarget = other;
                        minDis2 = dis;
                    }
                }
            }

            if (humblePlayerTarget != null) return humblePlayerTarget;
            else return noblePlayerTarget;
        }

        /// <summary>
        /// Returns the nearest living star strictly inside the squared sight range, or null.
        /// </summary>
        private GameEntity CheckStars(Vector3 selfPos, float sight)
        {
            GameEntity target = null;
            float minDis = sight;

            foreach (var star in _stars)
            {
                if (star.isDead || star.isDestroyed)
                {
                    continue;
                }

                var starPos = star.position.value;

                var dis = (starPos - selfPos).sqrMagnitude;
                if (minDis > dis)
                {
                    target = star;
                    minDis = dis;
                }
            }

            return target;
        }

        /// <summary>
        /// On a HitData contact, reflects the facing about the hit normal and uses it as both
        /// facing and move direction; the Vector3 facing is converted to a Vector2, so z is
        /// dropped.
        /// </summary>
        private bool IsCollisionOther(GameEntity player)
        {
            if (player.hasHitData)
            {
                var data = player.hitData.value;
                var dir = Vector2.Reflect(player.facing.value, data.hitNormal);
                player.ReplaceFacing(dir);
                player.ReplaceMoveDir(dir);
                return true;
            }

            return false;
        }

        /// <summary>
        /// When the character is at a map edge, reflects its move direction off that edge and
        /// applies it to facing as well.
        /// </summary>
        private bool IsCollisionWall(GameEntity creep)
        {
            var normal = IsOutMap(creep.position.value);
            if (normal != Vector2.zero)
            {
                var dir = ReflectionDir(creep.moveDir.value, normal);
                creep.ReplaceFacing(dir);
                creep.ReplaceMoveDir(dir);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds a normal pointing back into the map for each crossed bound; left and down are
        /// stored as positive distances and negated. For example, worldRight 10 and x 9.995 give x
        /// = -1. A corner sets both components.
        /// </summary>
        private Vector2 IsOutMap(Vector3 pos)
        {
            Vector2 normal = Vector2.zero;
            var worldConfig = _game.worldConfig.value;
            const float offset = 0.01f;
            if (pos.x > worldConfig.worldRight - offset)
            {
                normal.x = -1f;
            }
            else if (pos.x < -worldConfig.worldLeft + offset)
            {
                normal.x = 1f;
            }

            if (pos.y > worldConfig.worldUp - offset)
            {
                normal.y = -1f;
            }
            else if (pos.y < -worldConfig.worldDown + offset)
            {
                normal.y = 1f;
            }

            return normal;
        }

        /// <summary>
        /// The normal is normalized because a corner normal such as (-1, 1) is not unit length.
        /// </summary>
        private Vector2 ReflectionDir(Vector2 originDir, Vector2 normal) => Vector2.Reflect(originDir, normal.normalized);
    }
}

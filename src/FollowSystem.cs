/*
 * Makes each live entity with Catcher and Position follow the entity stored in its Catcher. The
 * stored LocalPosition offset is scaled per axis by the target's Scale, rotated by the target's
 * Rotation and added to the target's Position. The target's rotation is then copied onto the
 * entity. LocalPosition, Rotation and Position are read without checks.
 */
using UnityEngine;
using Entitas;
using System.Collections.Generic;

public class FollowSystem : IExecuteSystem
 {
     private readonly IGroup<GameEntity> _group;
     private readonly List<GameEntity> _buffer;
 
     public FollowSystem(Contexts contexts)
     {
         _group = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Catcher, GameMatcher.Position));
         _buffer = new List<GameEntity>();
     }
 
     public void Execute()
     {
         foreach (var entity in _group.GetEntities(_buffer))
         {
             if (entity.isDead || !entity.hasCatcher)
             {
                 continue;
             }
             
             var target = entity.catcher.value;
             // Targets without Scale are skipped, which leaves the follower where it was this
             // frame.
             if (!target.hasScale)
             {
                 continue;
             }
             var lp = entity.localPosition.value; 
             // Example: an offset of (1,0,0), a target scale of (2,2,2), identity rotation and a
             // target at (5,0,0) give the position (7,0,0).
             lp = new Vector3(lp.x*target.scale.value.x, lp.y * target.scale.value.y, lp.z * target.scale.value.z);
             var tmpPos = target.rotation.value * lp;
             entity.ReplacePosition(target.position.value + tmpPos);
             entity.ReplaceRotation(target.rotation.value);
         }
     }
 }

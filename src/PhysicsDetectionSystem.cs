/*
 * Each tick, sweeps every Rigidbody entity's box forward along its facing against Environment
 * colliders. It records the nearest forward-facing hit as HitData, or removes HitData when there
 * is no such hit. CheckHit turns each valid cast hit into CollisionData and sorts the results by
 * distance. For the chosen hit, it also changes movement through PhysicsHelper, unless the target
 * is already in the detector's hitRecords.
 */
using System.Collections.Generic;
using ECS;
using Entitas;
using UnityEngine;

public class PhysicsDetectionSystem: IExecuteSystem {
    private readonly GameContext _gameContext;
    private readonly IGroup<GameEntity> _group;
    private readonly List<GameEntity> _buffer;

    private readonly IPhysicsService _physicsService;
    /// <summary>
    /// Reused cast buffer with room for 16 hits, so no new array is needed per cast.
    /// </summary>
    private readonly RaycastHit[] _results = new RaycastHit[16];

    private List<CollisionData> _dataList=new List<CollisionData>();
    private List<CollisionData> _tmpList = new List<CollisionData>(4);
    public PhysicsDetectionSystem(Contexts contexts,Services services) {
        _gameContext =contexts.game;
        _group =contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Rigidbody));
        _buffer = new List<GameEntity>();
        _physicsService = services.PhysicsService;
    }
    
    public void Execute() {
        foreach (var entity in _group.GetEntities(_buffer)) {
            // Besides returning the hit, CheckHit may replace Movement on this entity and on its
            // target.
            var closest = CheckHit(entity);

            if (closest==null) {
                if (entity.hasHitData) {
                    entity.RemoveHitData();
                }

                continue;
            }
            entity.ReplaceHitData(closest);
        }
    }

    /// <summary>
    /// Returns the nearest forward hit, or null when nothing valid was hit.
    /// </summary>
    private CollisionData  CheckHit(GameEntity e) {
        CollisionData cs = null;
        Vector3 pos = e.position.value;
        Quaternion qua = e.rotation.value;
        // The box's half extents are half its scale; for example, a scale of (2,1,1) gives
        // (1,0.5,0.5).
        Vector3 halfExtent = e.scale.value*0.5f;
        Vector3 dir = e.facing.value.normalized;
        // The sweep length equals the speed value; for example, a speed of 3 sweeps the box 3
        // units along facing.
        float distance= e.speed.value;
        if (_dataList.Count > 0) {
            _dataList.Clear();
        }
        int layerMask = 1 << (int)EnumLayer.Environment;
        int count = _physicsService.BoxCast(pos, halfExtent, dir, _results, qua,distance, layerMask);
        for (var i = 0; i < count; i++) {
            var hitData = _results[i];
            var target =HitInvalidCheck(e, hitData);
            if (target != null) {
                _dataList.Add(
                    CreateCollisionData(
                        e,
                        target,
                        hitData,
                        dir
                    )
                );
            }
        }

        if (_dataList.Count==0) {
            return cs;
        }

        if (_dataList.Count > 1) {
            _dataList.Sort(DistanceSort);
        }
        
        
        // f tracks the distance of the nearest forward hit, so only that one is taken.
        var f=float.MaxValue;
        for (int i = 0; i < _dataList.Count; i++) {
            var c = _dataList[i];
            // The sort compares distances only to 0.0001, so hits closer together than that may
            // stay unordered. In that case the strict test still lets a slightly nearer hit that
            // comes later replace cs.
            if (c.targetIsForward&&c.distance<f) {
                f = c.distance;
                // The detector must have a HitRecords component here. A target that is already
                // recorded keeps its movement but still becomes the returned hit.
                if (!e.hitRecords.value.Contains(c.target)) {
                    Vector3 detectorSpeed, targetSpeed;
                    PhysicsHelper.CalculateCollision(c.detector,c.target,c,out detectorSpeed,out targetSpeed);
                    c.detector.ReplaceMovement(detectorSpeed);
                    c.target.ReplaceMovement(targetSpeed);
                }
                cs = c;
            }
        }
        
        return cs;
    }



    /// <summary>
    /// Maps a cast hit to the entity it struck. Returns null when the caster has no View, the
    /// normal is zero, the struck object has no IView, the IView is the caster's own, or the id has
    /// no entity.
    /// </summary>
    private GameEntity HitInvalidCheck(GameEntity caster,RaycastHit hitData) {
        if (!caster.hasView) {
            return null;
        }
        if (hitData.normal==Vector3.zero) {
            return null;
        }
        var inter = hitData.transform.GetComponent<IView>();
        if (inter == null) {
            return null;
        }

        if (inter.Id == caster.id.value) {
            return null;
        }
        var e = _gameContext.GetEntityWithId(inter.Id);
        if (e == null) {
            return null;
        }
        return e;
    }
    /// <summary>
    /// targetIsForward is true when the hit surface faces into the sweep; for example, dir (1,0,0)
    /// against normal (-1,0,0) gives a dot product of -1, so it is true.
    /// </summary>
    private CollisionData CreateCollisionData(GameEntity detector, GameEntity target, RaycastHit hitData, Vector3 dir) {
        return new CollisionData {
            detector = detector,
            target = target,
            hitPoint = hitData.point,
            distance = hitData.distance,
            centroid = detector.position.value,
            hitNormal = hitData.normal,
            hitDir = dir,
            targetIsForward = Vector3.Dot(dir, hitData.normal) < 0,
            textcoord=hitData.textureCoord
        };
    }

    private int DistanceSort(CollisionData item1,CollisionData item2) {
        int result = 0;
        // Scales each distance by 10000 and truncates it, so 1.23451 and 1.23459 both become 12345
        // and compare as equal.
        var c1 = (int) (10000 * item1.distance);
        var c2 = (int) (10000 * item2.distance);
        if (c1 > (c2)) {
            result = 1;
        }else if (c1 < (c2)) {
            result = -1;
        }

        return result;
    }
 
}

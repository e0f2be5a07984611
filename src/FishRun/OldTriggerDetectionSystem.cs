/*
 * Turns trigger overlaps into enter, stay and exit callbacks. For every entity with a Trigger, it
 * queries overlaps at the entity's position, rotation and scale. It keeps hits whose collider has
 * both an IRigidbody and an IView, and compares them with the entity's TriggerRecord dictionary,
 * which is keyed by target id. A record already at Exit is removed, other records are set to Exit,
 * and each hit target is stored as Stay or Enter. Entries whose status still reads Exit go to
 * TriggerExit. The Collider, HitData and HitRecords components are declared here as well.
 */
using System;
using System.Collections.Generic;
using ECS;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace FishRun
{
    [Game]
    public class ColliderComponent : IComponent
    {
        public ICollider value;
    }
}

namespace FishRun
{
    public class HitDataComponent : IComponent
    {
        public CollisionData value;
    }
}

namespace FishRun
{
    public class HitRecordsComponent : IComponent
    {
        public List<GameEntity> value;
    }
}

public class OldTriggerDetectionSystem : IExecuteSystem
{
    private readonly GameContext _gameContext;
    private readonly IGroup<GameEntity> _group;
    private readonly List<GameEntity> _buffer;

    private readonly IPhysicsService _physicsService;
    private readonly ITriggerService _triggerService;
    /// <summary>
    /// Reused overlap buffer; Overlap writes hits into it and returns how many entries are valid
    /// this call.
    /// </summary>
    private readonly Collider[] _results = new Collider[16];
    /// <summary>
    /// _dataList collects this entity's hits for the current frame, and _tmpList snapshots the
    /// record values. Both are cleared at the start of each entity.
    /// </summary>
    private List<TriggerData> _dataList = new List<TriggerData>();
    private List<TriggerData> _tmpList = new List<TriggerData>(4);

    public OldTriggerDetectionSystem(Contexts contexts, Services services)
    {
        _gameContext = contexts.game;
        _group = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Trigger));
        _buffer = new List<GameEntity>();
        _physicsService = services.PhysicsService;
        _triggerService = services.TriggerService;
    }

    public void Execute()
    {
        // GetEntities fills the reused _buffer with a snapshot of the group, so component changes
        // made by callbacks do not alter this loop.
        foreach (var entity in _group.GetEntities(_buffer))
        {
            _dataList.Clear();
            _tmpList.Clear();

            var recordDic = entity.triggerRecord.value;
            var trigger = entity.trigger.value;
            var pos = entity.position.value;
            var rot = entity.rotation.value;
            // Without a Scale component the overlap uses unit size.
            var scale = Vector3.one;
            if (entity.hasScale)
            {
                scale = entity.scale.value;
            }

            var center = scale * 0.5f;
            var count = trigger.Overlap(pos, scale, rot, _results, _physicsService);
            for (var i = 0; i < count; i++)
            {
                var result = _results[i];
                var rb = result.GetComponent<IRigidbody>();
                if (rb == null)
                {
                    continue;
                }

                var v = result.GetComponent<IView>();
                if (v == null)
                {
                    continue;
                }

                // Each detection pairs this entity's id with the hit view's Id, and recordDic is
                // keyed by that Id.
                var targetData = new TriggerData {detectorId = entity.id.value, targetId = v.Id};
                _dataList.Add(targetData);
            }

            // The values are copied first because removing from recordDic while enumerating its
            // Values would throw.
            _tmpList.AddRange(recordDic.Values);
            count = _tmpList.Count;
            // Aging step: a record already marked Exit is dropped, and any other record is set to
            // Exit. The loop below replaces records whose targets are hit again with this frame's
            // data.
            for (var i = 0; i < count; ++i)
            {
                var oldData = _tmpList[i];
                if (oldData.status == TriggerStatus.Exit)
                {
                    recordDic.Remove(oldData.targetId);
                }
                else
                {
                    oldData.status = TriggerStatus.Exit;
                }
            }

            _tmpList.Clear();
            // Sorting by target id fixes the callback order whatever order Overlap returned the
            // hits in.
            if (_dataList.Count > 1)
            {
                _dataList.Sort(Sort);
            }

            count = _dataList.Count;
            for (var i = 0; i < count; ++i)
            {
                var data = _dataList[i];
                // A known target's record is replaced and raises TriggerStay, while a new target
                // is added and raises TriggerEnter. If the same Id is hit twice in one frame, the
                // first hit raises Enter and the second raises Stay.
                if (recordDic.ContainsKey(data.targetId))
                {
                    recordDic[data.targetId] = data;
                    data.status = TriggerStatus.Stay;
                    _triggerService.TriggerStay(data);
                }
                else
                {
                    recordDic.Add(data.targetId, data);
                    data.status = TriggerStatus.Enter;
                    _triggerService.TriggerEnter(data);
                }
            }

            // Entries whose status reads Exit raise TriggerExit, and the aging loop removes them
            // on the next pass.
            foreach (var data in recordDic.Values)
            {
                if (data.status == TriggerStatus.Exit)
                {
                    _triggerService.TriggerExit(data);
                }
            }
        }
    }

    /// <summary>
    /// Orders ascending by targetId by subtracting one id from the other.
    /// </summary>
    private int Sort(TriggerData item1, TriggerData item2)
    {
        return item1.targetId - item2.targetId;
    }
}

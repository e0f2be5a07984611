/*
 * Finds which trigger volumes each Rigidbody entity overlaps this tick and queues the result on
 * the trigger's owner. The entity's box is overlapped against the trigger layers. A TriggerData is
 * appended for TriggerProcessSystem whenever a collider's ITrigger is the one stored on the entity
 * its IView names and that entity holds RawTriggerData.
 */
using System.Collections.Generic;
using ECS;
using Entitas;
using UnityEngine;


public class TriggerDetectionSystem: IExecuteSystem {
	private readonly GameContext _gameContext;
	private readonly IGroup<GameEntity> _group;
	private readonly List<GameEntity> _buffer;

	private readonly IPhysicsService _physicsService;
	private readonly ITriggerService _triggerService;
	private readonly Collider[] _results=new Collider[16];

	private List<TriggerData> _dataList=new List<TriggerData>();
	private List<TriggerData> _tmpList = new List<TriggerData>(4);

	public TriggerDetectionSystem(Contexts contexts,Services services) {
		_gameContext = contexts.game;
        _group = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Rigidbody));
		_buffer = new List<GameEntity>();
		_physicsService = services.PhysicsService;
		_triggerService = services.TriggerService;
	}

	public void Execute() {
		foreach (var entity in _group.GetEntities(_buffer)) {
			_dataList.Clear();
			_tmpList.Clear();
			var pos = entity.position.value;
			var qua = entity.rotation.value;
			var halfExtent = entity.scale.value*0.5f;
			// The layers holding trigger colliders.
			int layerMask = 1 << (int)EnumLayer.Character | 1 << (int)EnumLayer.Shapechanger | 1 << (int)EnumLayer.Item
				| 1 << (int)EnumLayer.Weapon | 1 << (int)EnumLayer.Star | 1 << (int)EnumLayer.Shade;
			// Hits fill the shared 16-slot collider buffer, and count tells how many of them are
			// valid.
			int count= _physicsService.OverlapBox(pos,halfExtent,_results,qua,layerMask);
			for (int index = 0; index < count; index++) {
				Collider col = _results[index];
				var trigger = col.GetComponent<ITrigger>();
				if (trigger==null) {
					continue;
				}
				var inter = col.GetComponent<IView>();
				if (inter==null) {
					continue;
				}
				var detectorEntity = _gameContext.GetEntityWithId(inter.Id);
				// The collider's ITrigger must be the very one on the entity's Trigger component,
				// so removing Trigger stops detection for that entity.
				if (detectorEntity==null||!detectorEntity.hasTrigger||detectorEntity.trigger.value!=trigger) {
					continue;
				}

				if (!detectorEntity.hasRawTriggerData) {
					continue;
				}

				// The trigger's owner is recorded as the detector and the overlapping rigidbody
				// entity as the target.
				var detectorTriggerData = new TriggerData {detectorId = inter.Id, targetId = entity.id.value};
				detectorEntity.rawTriggerData.value.Add(detectorTriggerData);
			}
		}
	}
	
	private int Sort(TriggerData item1,TriggerData item2) {
        
		var c1 = item1.targetId;
		var c2 = item2.targetId;
		return c1 - c2;
	}
}

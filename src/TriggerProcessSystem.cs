/*
 * Turns each detector's raw overlaps into enter, stay and exit events, using its TriggerRecord map
 * keyed by target id. Records are aged first, then raw entries refresh existing records or add new
 * ones. Any record still at Exit is reported before the raw list is cleared.
 */
using System.Collections.Generic;
using Entitas;
using FishRun;
using UnityEngine;

public class TriggerProcessSystem: IExecuteSystem {
	private readonly IGroup<GameEntity> _group;
	private readonly List<GameEntity> _buffer;

	private readonly ITriggerService _triggerService;
	private List<int> _keysToRemove = new List<int>();

	public TriggerProcessSystem(Contexts contexts, Services services) {
		_group = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.RawTriggerData));
		_buffer = new List<GameEntity>();
		_triggerService = services.TriggerService;
	}

	public void Execute() {
		foreach (var entity in _group.GetEntities(_buffer)) {
			_keysToRemove.Clear();
			var dataList = entity.rawTriggerData.value;
			var recordsList = entity.triggerRecord.value;
			// A record already at Exit was reported last tick and is dropped now; every other
			// record starts as Exit until it is seen again.
			foreach (var d in recordsList) {
				if (d.Value.status==TriggerStatus.Exit) {
					_keysToRemove.Add(d.Value.targetId);
					continue;
				}

				d.Value.status = TriggerStatus.Exit;
			}

			for (int i = 0; i < _keysToRemove.Count; i++) {
				recordsList.Remove(_keysToRemove[i]);
			}
			
			if (dataList.Count > 1) {
				// Sorting by targetId makes events fire in ascending id order.
				dataList.Sort(Sort);
			}
			for (int i = 0,n=dataList.Count; i < n; i++) {
				var d = dataList[i];
				if (recordsList.ContainsKey(d.targetId)) {
					recordsList[d.targetId] = d;
					d.status = TriggerStatus.Stay;
					_triggerService.TriggerStay(d);	
				}
				else {
					recordsList.Add(d.targetId,d);
					d.status = TriggerStatus.Enter;
					_triggerService.TriggerEnter(d);	
				}
			}
			foreach (var d in recordsList) {
				if (d.Value.status == TriggerStatus.Exit) {
					_triggerService.TriggerExit(d.Value);	
				}
			}
			
			// Clearing the list lets TriggerDetectionSystem refill it next tick.
			dataList.Clear();
		}
	}
	
	private int Sort(TriggerData item1,TriggerData item2) {
		var c1 = item1.targetId;
		var c2 = item2.targetId;
		return c1 - c2;
	}

}

/*
 * Spawns and retires creeps as the day status changes. When the status becomes Night, it creates
 * the number of creeps per config id that the world config gives, at randomly drawn born
 * positions, and shows a UI tip. When it becomes Morning while creeps exist, each creep's AI is
 * set to Died with a delay taken from creep config 1, and another tip is shown. Other statuses do
 * nothing. The collected entities are never read; only the unique day status decides.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Entitas;

namespace FishRun {
  public class CreepBornAndDiedSystem : ReactiveSystem<GameEntity> {
    private readonly Contexts _contexts;
    private readonly Services _services;
    private readonly GameContext _game;
    private readonly IGroup<GameEntity> _NPCgroup;
             
    public CreepBornAndDiedSystem(Contexts contexts, Services services) : base(
      contexts.game
    ) {
      _contexts = contexts;
      _services = services;
      _game = _contexts.game;
      _NPCgroup = _game.GetGroup(GameMatcher.Creep);
    }

    protected override void Execute(List<GameEntity> entities) {
      var dayStatus = _game.dayStatus.value;
      if (dayStatus == DayStatus.Night) {
        var creepCounts = _game.worldConfig.value.NPCCount;
        // One position list is shared by all spawns of a night, so positions are not reused until
        // every one has been taken.
        var creepBornPos = new List<int>();
        // The index of NPCCount is the config id and its value is the count. For example, [2, 0,
        // 1] gives two creeps of config 0 and one of config 2.
        for (int i = 0; i < creepCounts.Count; i++) {
          for (int j = 0; j < creepCounts[i]; j++) {
            InitCreep(i, creepBornPos);
          }
        }
        UIManager.ShowTips("怪物出现");
      } else if (dayStatus == DayStatus.Morning && _NPCgroup.count > 0) {
        foreach (var entity in _NPCgroup) {
          if (entity.hasAI) {
            var ai = entity.aI.value;
            ai.status = AIStatus.Died;
            // Scales DiedTIme by 0.001, so 3000 becomes 3.0, and uses config 1 for every creep.
            ai.patrolTime = Singleton<ConfigManager>.Instance.GetCreepConfigById(1).DiedTIme * 0.001f;
          }
        }
        UIManager.ShowTips("怪物消失");
      }
  }

    protected override bool Filter(GameEntity entity) {
      // Every collected entity passes, and Execute runs once per batch of DayStatus changes.
      return true;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
      return context.CreateCollector(GameMatcher.DayStatus);
    }

    /// <summary>
    /// When the list is empty it is refilled from NPCBornPos. The drawn index is removed, so a
    /// night with more creeps than positions cycles through all positions before any repeats.
    /// </summary>
    private void InitCreep(int configId, List<int> creepBornPos) {
      if (creepBornPos.Count <= 0) {
        creepBornPos.AddRange(_game.worldConfig.value.NPCBornPos);
      }
      int index = RandomHelper.Range(0, creepBornPos.Count);
      _services.CreatorService.CreateCreep(creepBornPos[index], configId);
      creepBornPos.RemoveAt(index);
    }
  }
}

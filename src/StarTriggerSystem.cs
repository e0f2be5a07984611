/*
 * Gives each live, triggered star a flight target. The first entering entity becomes the star's
 * StarTarget, which StarAdsorbSystem then follows. The star is skipped if that entity is missing,
 * a creep, or has a catcher, change-soul or god state.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
public sealed class StarTriggerSystem : ReactiveSystem<GameEntity> {

	private readonly Contexts _contexts;
	private readonly Services _services;

	public StarTriggerSystem(Contexts contexts, Services services) : base(contexts.game) {
		_contexts = contexts;
		_services = services;
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
		return context.CreateCollector(GameMatcher.Triggered);
	}

	protected override bool Filter(GameEntity entity) {
		return entity.isStar && !entity.isDead;
	}

	protected override void Execute(List<GameEntity> entities) {
		foreach (var star in entities) {
			if (star.triggerEnter.value == null || star.triggerEnter.value.Count <= 0) {
				continue;
			}
			// Only the first enter entry counts, and any other entries this tick are ignored.
			var data = star.triggerEnter.value[0];
			var trigger = _contexts.game.GetEntityWithId(data.targetId);//目标
			if (trigger == null) {
				continue;
			}
			if (trigger.isCreep) {
				continue;
			}

			if (trigger.hasCatcher || trigger.isChangeSoul || trigger.isGod) {//魔女 变身智能 护盾
				continue;
			}

			// Without a Trigger, the star fails the match in TriggerDetectionSystem, so it stops
			// collecting trigger data.
			if (star.hasTrigger) {
				star.RemoveTrigger();
			}
			star.AddStarTarget(star.triggerEnter.value[0].targetId);
		}
	}
}

/*
 * Whenever an entity with a TailSlot gains or replaces its Scale, copies that scale onto the
 * slot's entity, so the tail matches its owner's size.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public class TailScaleSystem: ReactiveSystem<GameEntity> {

	private readonly IGroup<GameEntity> _group;

	public TailScaleSystem(Contexts contexts) : base(contexts.game) {
		_group = contexts.game.GetGroup(GameMatcher.Scale);
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
		return context.CreateCollector(GameMatcher.Scale);
	}

	protected override bool Filter(GameEntity entity) {
		// A tail without its own TailSlot drops out here, which ends the chain of copies.
		return entity.hasTailSlot;
	}

	protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
		foreach (var entity in entities) {
			entity.tailSlot.value.ReplaceScale(entity.scale.value);
		}
	}
}

/*
 * When a live, owned weapon is marked Triggered, it checks each target in its trigger-enter list,
 * skipping the owner. A target is eaten if the owner is giant and the target is not, or if the
 * owner's level is at least the target's level. An eaten target is marked dead and its configured
 * Exp is added to the owner's mana. For example, level 3 eats level 3, but level 2 does not eat
 * level 3.
 */
using System.Collections.Generic;
using Entitas;

public sealed class WeaponTriggerSystem : ReactiveSystem<GameEntity>
{
	private readonly Contexts _contexts;

	public WeaponTriggerSystem(Contexts contexts) : base(contexts.game)
	{
		_contexts = contexts;
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
	{
		return context.CreateCollector(GameMatcher.Triggered);
	}

	protected override bool Filter(GameEntity entity)
	{
		return entity.isWeapon && !entity.isDead && entity.hasOwner;
	}

	protected override void Execute(List<GameEntity> entities)
	{
		foreach (var entity in entities)
		{
			var triggerEnter = entity.triggerEnter.value;
			foreach (var target in triggerEnter)
			{
				var owner = entity.owner.value;
				// A weapon touching its own owner is skipped.
				if (target.targetId == owner.id.value)
					continue;
				var targetEntity = _contexts.game.GetEntityWithId(target.targetId);
				
				// The target may be gone from the id index or already eaten earlier in this same
				// loop, and an owner eaten earlier in it eats no more.
				if (targetEntity == null || targetEntity.isDead || owner.isDead)
					continue;
				// A giant owner eats any non-giant target whatever the levels. Giant against giant
				// falls through to the level comparison.
				if (owner.isGiant&&!targetEntity.isGiant)
				{
					owner.ReplaceMana(owner.mana.value + targetEntity.characterConfig.value.Exp);
					targetEntity.isDead = true;
				}
				else if (owner.level.value >= targetEntity.level.value)
				{
					owner.ReplaceMana(owner.mana.value + targetEntity.characterConfig.value.Exp);
					targetEntity.isDead = true;
				}
				
			}
		}
	}
}

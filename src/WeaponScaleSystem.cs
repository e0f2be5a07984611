/*
 * When an entity that has a weapon slot gets or replaces a Scale, the same scale is pushed onto
 * the weapon in that slot. WeaponPositionUpdateSystem then uses that scale to scale the weapon's
 * offset.
 */
using System.Collections.Generic;
using Entitas;

public class WeaponScaleSystem : ReactiveSystem<GameEntity>
{
	private readonly IGroup<GameEntity> _group;


	public WeaponScaleSystem (Contexts contexts) : base (contexts.game)
	{
		_group = contexts.game.GetGroup(GameMatcher.Scale);
	}

	protected override ICollector<GameEntity> GetTrigger (IContext<GameEntity> context)
	{
		return context.CreateCollector (GameMatcher.Scale);
	}

	protected override bool Filter (GameEntity entity)
	{
		return entity.hasWeaponSlot;
	}

	protected override void Execute (List<GameEntity> entities)
	{
		foreach (var entity in entities)
		{
			entity.weaponSlot.value.ReplaceScale(entity.scale.value);
		}
	}
}

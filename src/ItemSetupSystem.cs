/*
 * Finishes setting up item entities once an ItemConfig is attached. For each item, Execute adds
 * the model name from the config, decides visibility from levels, and starts a life timer and a
 * flash timer through the timer service.
 */
using Entitas;
using System.Collections.Generic;
using System;
using Config;
using UnityEngine;
using Random = UnityEngine.Random;

public class ItemSetupSystem : ReactiveSystem<GameEntity>, ITearDownSystem
{
	private readonly Contexts _contexts;
	private readonly Services _service;

	/// <summary>
	/// Holds only the config of the entity processed last; TearDown clears it.
	/// </summary>
	private ItemConfig itemConfig;
	
	public ItemSetupSystem(Contexts contexts, Services services) : base(contexts.game)
	{
		_contexts = contexts;
		_service = services;
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
	{
		return context.CreateCollector(GameMatcher.ItemConfig);
	}

	protected override bool Filter(GameEntity entity)
	{
		return entity.hasItemConfig && entity.isItem;
	}

	protected override void Execute(List<GameEntity> entities)
	{
		foreach (var entity in entities)
		{
			itemConfig = entity.itemConfig.value;
			// Entitas Add throws if ModelName is already present, so each item should reach this
			// point only once.
			entity.AddModelName(itemConfig.ModelName);

			//是否要隐藏
			var hide = entity.level.value == 1;
			// Level-1 items start hidden. When the local player controls a character and the item
			// level is above 0, the item is hidden exactly when the levels differ. Example: an
			// item and a character both at level 2 give a visible item, while a level-0 item keeps
			// hide false.
			if (_contexts.game.localPlayer.value.hasControlledCharacter && entity.level.value>0)
			{
				hide = _contexts.game.localPlayer.value.controlledCharacter.value.level.value != entity.level.value;
			}
			entity.isHide = hide;

			_service.TimerService.CreateItemLifeTimer(entity.id.value, itemConfig.LifeTime);
			// The flash timer is set to LifeTime minus FlashTime. LifeTime 30 with FlashTime 5
			// gives 25.
			_service.TimerService.CreateItemFlashTimer(entity.id.value, itemConfig.LifeTime - itemConfig.FlashTime);
		}
	}

	public void TearDown()
	{
		itemConfig = null;
	}
}

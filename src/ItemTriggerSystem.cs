/*
 * Applies an item's buff to the character that entered it. Filter accepts only live items, and
 * only the first TriggerEnter entry is used. The target must be a character that has no Catcher or
 * Caughter and is not God. A buff item is also refused while the character is Deform, Glitch,
 * Giant or ChangeSoul. On success the buff is added, a statistic is archived under the owner's
 * player id, and the item is marked Dead so Filter rejects later triggers.
 */
using System.Collections.Generic;
using Entitas;
using Config;
using FishRun;
using UnityEngine;

public sealed class ItemTriggerSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;
    private readonly Services _services;

	public ItemTriggerSystem(Contexts contexts, Services services) : base(contexts.game)
	{
	    _contexts = contexts;
	    _services = services;
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
	{
		return context.CreateCollector(GameMatcher.Triggered);
	}

	protected override bool Filter(GameEntity entity)
	{
		return entity.isItem && !entity.isDead;
	}

	protected override void Execute(List<GameEntity> entities)
	{
		foreach (var entity in entities)
		{
			if (entity.triggerEnter.value == null || entity.triggerEnter.value.Count <= 0)
			{
				continue; 
			}
			
			// Other targets entering in the same pass are ignored.
			var targetData = entity.triggerEnter.value[0];
			var targetEntity = _contexts.game.GetEntityWithId(targetData.targetId);
			if (targetEntity == null || !targetEntity.isCharacter)
			{
				continue;
			}
		    
			// Level-0 items can be taken on any level; otherwise the levels must match when the
			// character has a Level.
			if(targetEntity.hasLevel && entity.level.value > 0 && targetEntity.level.value != entity.level.value)
			{
				continue;
			}
			
			if (targetEntity.hasCatcher || targetEntity.hasCaughter || targetEntity.isGod)
			{
				continue; // 无敌状态
			}
			
			if (entity.itemConfig.value.BuffId > 0 && (targetEntity.isDeform||targetEntity.isGlitch||targetEntity.isGiant||targetEntity.isChangeSoul) )
			{
				continue; // 效果互斥+巨型化不吃道具
			}
			
			_services.BuffService.AddBuff(targetEntity, entity.id.value, entity.itemConfig.value.BuffId);
			//统计数据 - 吃效果道具
			_services.StatisticService.ArchiveData(targetEntity.owner.value.playerId.value, entity.itemConfig.value.BuffId);
			
			entity.isDead = true;

			if (targetEntity.owner.value.isLocal)
			{
				// Item Ids 1 to 5 play the giant pickup sound and every other Id plays the generic
				// one; this happens only for the local player's character.
				if (1<= entity.itemConfig.value.Id && entity.itemConfig.value.Id <= 5)
				{
					AudioManager.instance.PlayEffect(AudioEnum.ItemAudio_ObtainGiant, true, 1f);
				}
				else
				{
					AudioManager.instance.PlayEffect(AudioEnum.ItemAudio_ObtainItem, true, 1f);
				}
			}
		}
	}
}

/*
 * Declares the mana components and keeps each character's mana inside its level's range whenever
 * mana is added or replaced. At or below MinMana, level 1 is set to 0 and higher levels are
 * flagged LevelDown. At or above MaxMana, level 5 is capped and lower levels are flagged LevelUp.
 * The weak state is then recomputed and announced only when it flips. The owner's score and the
 * HUD bar are updated. After all entities, scores are sorted and one ScoreChange notice goes out.
 * The level systems act on the flags in a later step.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace FishRun {
	[Game]
	public class ManaComponent: IComponent {
		public int value;
	}

	public class MinManaComponent: IComponent {
		public int value;
	}

	[Game]
	public class MaxManaComponent: IComponent {
		public int value;
	}

	[Game]
	public class MaxLevelComponent: IComponent {
		public int value;
	}

	[Game]
	public class WeakManaComponent: IComponent {
		public int value;
	}

	[Game]
	public class LossManaComponent: IComponent {
		public int value;
	}

	[Game]
	public class AddManaAbilityComponent: IComponent {
	}

	[Game]
	public class AddManaComponent: IComponent {
		public float value;
	}
}

[Game]
public class ReduceManaComponent: IComponent {
	public int value;
}

public class ManaUpdateSystem: ReactiveSystem<GameEntity> {
	public ManaUpdateSystem(Contexts contexts) : base(contexts.game) {
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
		return context.CreateCollector(GameMatcher.Mana);
	}

	protected override bool Filter(GameEntity entity) {
		return entity.hasMana && entity.hasMinMana && entity.hasMaxMana;
	}

  protected override void Execute(List<GameEntity> entities) {
    var battleProxy = AppFacade.RetrieveProxy<FishRun.BattleProxy>();
    foreach (var entity in entities) {
      var minMana = entity.minMana.value;
      var maxMana = entity.maxMana.value;
      if (entity.mana.value <= minMana) {
        // Assigning the field does not replace the component, so it does not retrigger this
        // system. For example, min 10 and mana 8 at level 1 give 0.
        if (entity.level.value == 1) {
          entity.mana.value = 0;
        } else {
          // LevelDownSystem handles this flag, and the lower level's config then brings new mana
          // bounds.
          entity.isLevelDown = true;
        }
      } else if (entity.mana.value >= maxMana) {
        // Level 5 is the top, so mana is capped there. For example, max 500 and mana 530 give 500.
        if (entity.level.value == 5) {
          entity.mana.value = maxMana;
        } else {
          entity.isLevelUp = true;
        }
      }
			// Computed after the clamping above, so a reset to 0 counts as weak whenever WeakMana
			// is above 0.
			bool weak = entity.mana.value < entity.weakMana.value;
      // The notice goes out only when the state flips, not on every mana change.
      if (entity.isWeak != weak) {
				entity.isWeak = weak;
        var playerBuffVO = new FishRun.PlayerBuffVO();
        playerBuffVO.playerId = entity.owner.value.playerId.value;
        playerBuffVO.isShow = entity.isWeak;
        AppFacade.SendNotification("Battle.playerWeakness", playerBuffVO);
      }

			battleProxy.SetScore(entity.owner.value.playerId.value, entity.mana.value);
			if (entity.hasHeadSlot) {
				entity.headSlot.value.playerHUD.value.ManaSlider(minMana, maxMana, entity.mana.value);
			}
		}
		// Sorted once per batch, after every score in it has been set.
		battleProxy.SortScore();
		AppFacade.SendNotification("Battle.ScoreChange");
	}
}

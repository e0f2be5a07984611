/*
 * Declares the LevelUp flag and acts on it once ManaUpdateSystem sets it. A one-second level-up
 * effect is started, the flag is cleared and the level is raised by one. The local player also
 * hears the upgrade sound. The new level's fish config is loaded into CharacterConfig and, unless
 * the character is giant, into FishAttribute, which retriggers the setup and attribute systems.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

[Game]
public class LevelUpComponent: IComponent {
}

public class LevelUpSystem: ReactiveSystem<GameEntity> {
  private readonly GameContext _context;
  private readonly Services _services;
  
  public LevelUpSystem(Contexts contexts, Services services) : base(contexts.game) {
    _services = services;
  }

  protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
    return context.CreateCollector(GameMatcher.LevelUp);
  }

  protected override bool Filter(GameEntity entity) {
    return !entity.isDead && entity.isLevelUp;
  }

  protected override void Execute(List<GameEntity> entities) {
		foreach (var entity in entities) {
			// Starts the effect before the level changes, with a timer argument of 1.
			_services.TimerService.CreateEffectTimerAndAddEffect(1f, "effect_levelup", entity);
			entity.isLevelUp = false;
			// Replacing Level also triggers LevelChangeSystem for the local player's character.
			entity.ReplaceLevel(entity.level.value + 1);
			// Only the local player's own character plays the upgrade sound.
			if (entity.owner.value.isLocal) {
				MonoSingleton<FishRun.AudioManager>.instance.PlayEffect(FishRun.AudioEnum.CharaterAudio_Upgrade, true, 0.2f);
			}
			Config.FishConfig element = Singleton<FishRun.ConfigManager>.Instance.GetFishConfigByLevel(entity.level.value);
			entity.ReplaceCharacterConfig(element);
			if (!entity.isGiant) {
			  entity.ReplaceFishAttribute(
			  element.MaxSpeed,
			  element.F,
			  element.A,
			  element.B,
			  element.C,
			  element.P,
			  element.MinSpeedFactor,
			  element.MinTurnRate,
			  element.MaxTurnRate,
			  element.ReduceMana
				);
		  }
		}
	}
}

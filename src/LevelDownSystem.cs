/*
 * Declares the LevelDown flag and acts on it once ManaUpdateSystem sets it. The flag is cleared,
 * the level is dropped by one and that level's fish config is loaded. Replacing CharacterConfig
 * lets CharacterSetupSystem apply the new mana bounds. Unless the character is giant, replacing
 * FishAttribute lets FishAttributeSystem recompute scale and mass.
 */
using System.Collections.Generic;
using Entitas;

[Game]
public class LevelDownComponent: IComponent {
}

public class LevelDownSystem: ReactiveSystem<GameEntity> {
  private readonly GameContext _context;
  
  public LevelDownSystem(Contexts contexts) : base(contexts.game) {
  }

  protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
    return context.CreateCollector(GameMatcher.LevelDown);
  }

  protected override bool Filter(GameEntity entity) {
    // Dead characters are never demoted, even if flagged.
    return !entity.isDead && entity.isLevelDown;
  }

  protected override void Execute(List<GameEntity> entities) {
    foreach (var entity in entities) {
			// Clearing the flag lets a later set count as a new add for the collector.
			entity.isLevelDown = false;
			entity.ReplaceLevel(entity.level.value - 1);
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

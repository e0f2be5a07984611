/*
 * Copies a character's config into its components whenever CharacterConfig is added or replaced,
 * so the mana thresholds match the current level. The entity also takes the config's model name
 * unless it is giant. For a character owned by the local player, a nonzero CameraSize in the
 * config resizes the camera. A character with a head slot also has its HUD mana bar and level
 * label refreshed.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public class CharacterSetupSystem: ReactiveSystem<GameEntity> {
  private readonly Contexts _contexts;
  
  public CharacterSetupSystem(Contexts contexts) : base(contexts.game) {
    _contexts = contexts;
  }

  protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
    return context.CreateCollector(GameMatcher.CharacterConfig);
  }

  protected override bool Filter(GameEntity entity) {
    return entity.hasCharacterConfig;
  }

  protected override void Execute(List<GameEntity> entities) {
		foreach (var entity in entities) {
			Config.FishConfig element = entity.characterConfig.value;
			// Giant characters keep the model they already have, and only non-giant ones switch to
			// the config's model.
			if (!entity.isGiant) entity.ReplaceModelName(element.Model);
			entity.ReplaceWeakMana(element.WeakMana);
			entity.ReplaceMinMana(element.MinMana);
			entity.ReplaceMaxMana(element.MaxMana);
			entity.ReplaceReduceMana(element.ReduceMana);
			entity.ReplaceLossMana(element.LossMana);
            // A CameraSize of 0 leaves the camera untouched, and only the local player's character
            // moves the camera.
            if (entity.owner.value.isLocal && element.CameraSize != 0) {
                _contexts.game.cameraEntity.ReplaceCameraSize(element.CameraSize);
			}
			if (entity.hasHeadSlot) {
		        // Reads mana and level, so a character with a head slot must already carry both
		        // components when its config arrives.
		        entity.headSlot.value.playerHUD.value.ManaSlider(element.MinMana, element.MaxMana, entity.mana.value);
            	entity.headSlot.value.playerHUD.value.UpdateLevel(entity.level.value);
            }
		}
	}
}

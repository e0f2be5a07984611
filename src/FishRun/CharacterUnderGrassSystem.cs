/*
 * Hides or shows other players' HUD and eye ball as their characters enter or leave grass. It
 * reacts to UnderneathGrass being added or removed on characters. Dead characters and the local
 * player's own character are skipped. For the rest, the HUD and eye ball are both made visible
 * exactly when the character is not underneath grass.
 */
using System.Collections.Generic;
using Config;
using Entitas;

namespace FishRun {
  public class CharacterUnderGrassSystem : ReactiveSystem<GameEntity> {
    private readonly GameContext _game;
    private readonly Services _services;

    public CharacterUnderGrassSystem(Contexts contexts, Services services) : base(
            contexts.game
        ) {
      _game = contexts.game;
      _services = services;
    }

    protected override void Execute(List<GameEntity> entities) {
      foreach (var entity in entities) {
        if (entity.isDead) continue;
        // The local player's own character stays visible to themselves while in grass.
        if (entity.owner.value.isLocal) continue;

        if (entity.hasHeadSlot) {
          var playerHUDEntity = entity.headSlot.value;
          if (playerHUDEntity.hasPlayerHUD) {
            var playerHUD = playerHUDEntity.playerHUD.value;
            // Visibility is the inverse of the flag, so one handler covers both entering and
            // leaving the grass.
            playerHUD.SetVisible(!entity.isUnderneathGrass);
          }
        }

				if (entity.hasEyeSlot) {
					var eyeBallEntity = entity.eyeSlot.value;
					if (eyeBallEntity.hasEyeBall) {
						var eyeBall = eyeBallEntity.eyeBall.value;
						eyeBall.SetEnable(!entity.isUnderneathGrass);
					}
				}
			}
    }

    protected override bool Filter(GameEntity entity) {
      return entity.isCharacter;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
      // Both the add and the removal trigger this, so leaving the grass restores visibility.
      return context.CreateCollector(GameMatcher.UnderneathGrass.AddedOrRemoved());
    }
  }
}

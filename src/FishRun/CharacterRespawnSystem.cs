/*
 * Declares the CharacterRespawn marker and rebuilds a character once a respawn entity's timer runs
 * out. The trigger is a Timer component being removed. The respawn entity supplies the player id,
 * level and mana. A new character is created at a respawn position with that level and mana,
 * linked to its player in both directions and given a God buff. A PlayerAlive notice with isAlive
 * true then tells listeners the player is back.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace FishRun {
  [Game]
  public class CharacterRespawnComponent: IComponent {
  }
}

public sealed class CharacterRespawnSystem : ReactiveSystem<GameEntity> {
  private readonly Contexts _contexts;
  private readonly Services _services;

  public CharacterRespawnSystem(Contexts contexts, Services services) : base(contexts.game) {
    _contexts = contexts;
    _services = services;
  }

  protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
    return context.CreateCollector(GameMatcher.Timer.Removed());
  }

  protected override bool Filter(GameEntity entity) {
    // Entities that received a new Timer before this ran are dropped, because their countdown is
    // not over.
    return entity.isCharacterRespawn && !entity.hasTimer;
  }

  protected override void Execute(List<GameEntity> entities) {
    foreach (var entity in entities) {
      // The respawn entity must carry targetId, level and mana, and the new character starts with
      // the same level and mana.
      var playerId = entity.targetId.value;
      var player = _contexts.game.GetEntityWithPlayerId(playerId);
      var level = entity.level.value;
      var mana = entity.mana.value;

      var bornPoint = _services.CreatorService.GetPlayerRespawnPos();
      var newEntity = _services.CreatorService.CreateCharacter(level, bornPoint, mana);
      // The player points to the character through ControlledCharacter, and the character points
      // back through Owner. Add is used, so the player must not still hold a ControlledCharacter,
      // or Entitas throws.
      player.AddControlledCharacter(newEntity);
      newEntity.AddOwner(player);
      // Gives the fresh character a God buff of type 0 with a duration argument of 2.0.
      _services.BuffService.AddBuff(newEntity, 0, BuffType.God, 2.0f);
      var vo = new FishRun.PlayerAliveVO();
      vo.playerId = player.playerId.value;
      vo.isAlive = true;
      AppFacade.SendNotification("Battle.PlayerAliveStatus", vo);
    }
  }
}

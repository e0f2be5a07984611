/*
 * Declares the level component and announces level changes of the local player's character. Each
 * Level add or replace on such a character is logged and sent as a LevelChange notice with the new
 * level. During the newbie process whose target is Upgrade, the new level is also passed to the
 * tutorial's completion callback.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace FishRun {
  [Game]
  public class LevelComponent: IComponent {
    public int value;
  }
}

public class LevelChangeSystem: ReactiveSystem<GameEntity> {
  private readonly GameContext _context;
  private readonly Services _services;
  
  public LevelChangeSystem(Contexts contexts, Services services) : base(contexts.game) {
    _services = services;
  }

  protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
    return context.CreateCollector(GameMatcher.Level);
  }

  protected override bool Filter(GameEntity entity) {
    // Characters of other players, and entities without an owner, never produce the notice.
    return entity.hasLevel && entity.isCharacter && entity.hasOwner && entity.owner.value.isLocal;
  }

  protected override void Execute(List<GameEntity> entities) {
    foreach (var entity in entities) {
      Debug.Log("level change:" + entity.level.value);
      AppFacade.SendNotification("Battle.LevelChange", entity.level.value);
      // Level downs replace Level too, so a lower level also reaches the callback while the target
      // is Upgrade.
      if (Singleton<FishRun.NewBieController>.Instance.IsInNewbieProcess() && Singleton<FishRun.NewBieController>.Instance.Target == FishRun.NewBieTarget.Upgrade && Singleton<FishRun.NewBieController>.Instance.TargetCompleteCallback != null) {
        Singleton<FishRun.NewBieController>.Instance.TargetCompleteCallback(FishRun.NewBieTarget.Upgrade, entity.level.value);
      }
    }
  }
}

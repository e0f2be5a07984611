/*
 * Gives a creep its model once its CreepConfig is added or replaced by copying the config's
 * ModelPath into ModelName. Every collected entity is accepted, since the collector already
 * matches only entities holding CreepConfig.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace FishRun {
  public class CreepSetUpSystem : ReactiveSystem<GameEntity> {
    private readonly Contexts _contexts;
    private readonly Services _service;

    public CreepSetUpSystem(Contexts contexts, Services services) : base(
      contexts.game
    ) {
      _contexts = contexts;
      _service = services;
    }

    protected override void Execute(List<GameEntity> entities) {
      foreach (var entity in entities) {
			  var element = entity.creepConfig.value;
			  // This is an Add, so the entity must not already hold ModelName when its config
			  // arrives, or Entitas throws.
			  entity.AddModelName(element.ModelPath);
		  }
	  }

	  protected override bool Filter(GameEntity entity) {
		  return true;
	  }

	  protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
      return context.CreateCollector(GameMatcher.CreepConfig);
    }
  }
}

/*
 * When an entity gains or replaces its ShapechangerConfig, copies the config's ModelPath into a
 * ModelName component. ModelSystem then picks up that ModelName and loads the model.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace FishRun {
	public class ShapechangerSetupSystem : ReactiveSystem<GameEntity> {
		public ShapechangerSetupSystem(Contexts contexts,Services services) : base(contexts.game) {}

		protected override void Execute(List<GameEntity> entities) {
			for (int i = 0; i < entities.Count; i++) {
				var config = entities[i].shapechangerConfig.value;
				// Add throws in Entitas when the entity already has a ModelName.
				entities[i].AddModelName(config.ModelPath);
			}
		}

		protected override bool Filter(GameEntity entity) {
			return true;
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
			return context.CreateCollector(GameMatcher.ShapechangerConfig);
		}
	}
}

/*
 * Hands each HUD and Eye string added to or replaced on a game entity to the view service, which
 * loads it for that entity with access to the contexts. The collector fires on either component,
 * so an entity may bring only one of them.
 */
using Entitas;
using System.Collections.Generic;

namespace FishRun {
	public class HUDSystem : ReactiveSystem<GameEntity> { 
		private readonly Contexts _contexts;
		private readonly IViewService _viewService;

		public HUDSystem(Contexts contexts,Services services) : base(contexts.game) {
			_contexts = contexts;
			_viewService = services.ViewService;
		}
		protected override void Execute(List<GameEntity> entities) {
			for (int i = 0; i < entities.Count; i++) {
			    if (entities[i].hasHUD) {
			        _viewService.LoadHud(_contexts, entities[i], entities[i].hUD.value);
			    }

			    if (entities[i].hasEye) {
			        _viewService.LoadEye(_contexts,entities[i],entities[i].eye.value);
			    }
			}
		}

		/// <summary>
		/// Every collected entity passes, and the hasHUD and hasEye checks in Execute do the
		/// filtering.
		/// </summary>
		protected override bool Filter(GameEntity entity) {
			return true;
		}

		protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
			return context.CreateCollector(GameMatcher.AnyOf(
				GameMatcher.HUD,GameMatcher.Eye
			));
		}
	}

}

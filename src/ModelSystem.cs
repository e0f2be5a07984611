/*
 * Loads a model for each entity whose ModelName is added or replaced, passing the stored path
 * string and the contexts to the view service.
 */
using System.Collections.Generic;
using Entitas;

public class ModelSystem : ReactiveSystem<GameEntity> { 

	private readonly Contexts _contexts;
	private readonly IViewService _viewService;

	public ModelSystem(Contexts contexts,Services services) : base(contexts.game) {
		_contexts = contexts;
		_viewService = services.ViewService;
	}

	protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
		return context.CreateCollector(GameMatcher.ModelName);
	}

	protected override bool Filter(GameEntity entity) {
		// Rechecks hasModelName because the component can be removed between collection and
		// Execute.
		return entity.hasModelName;
	}

	protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
		foreach (var v in entities) {
			_viewService.LoadModel(_contexts,v,v.modelName.value);
		}
	}
}

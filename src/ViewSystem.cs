/*
 * Whenever an entity's Asset component is added or replaced, loads the asset it names through the
 * view service.
 */
using Entitas;
using System.Collections.Generic;

public class ViewSystem: ReactiveSystem<GameEntity> { 

    private readonly Contexts _contexts;
    private readonly IViewService _viewService;

    public ViewSystem(Contexts contexts,Services services) : base(contexts.game) {
        _contexts = contexts;
        _viewService = services.ViewService;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Asset);
    }

    protected override bool Filter(GameEntity entity) {
        // Rechecks hasAsset because the component may be removed between collection and Execute.
        return entity.hasAsset;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var entity in entities) {
            _viewService.LoadAsset(_contexts,entity,entity.asset.value);
        }
    }
}

/*
 * Declares the effect components: a string-keyed container of spawned effect objects, a requested
 * effect name, and a removal request by name. EffectSystem passes each newly set effect name to
 * the view service to load it.
 */
using UnityEngine;
using System.Collections.Generic;
using Entitas;
namespace FishRun
{
    [Game]
    public class EffectContainerComponent : IComponent
    {
        public Dictionary<string, GameObject> effects;
    }

    [Game]
    public class EffectNameComponent : IComponent
    {
        public string value;
    }

    [Game]
    public class EffectRemoveByNameComponent : IComponent
    {
        public string value;
    }
}
public class EffectSystem : ReactiveSystem<GameEntity>
{

    private readonly Contexts _contexts;
    private readonly IViewService _viewService;

    public EffectSystem(Contexts contexts, Services services) : base(contexts.game)
    {
        _contexts = contexts;
        _viewService = services.ViewService;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.EffectName);
    }

    protected override bool Filter(GameEntity entity)
    {
        // Effect-timer entities carry a name only so that EffectTimerRemoveSystem can later remove
        // that effect from their target, so they are never loaded.
        return entity.hasEffectName && !entity.isEffectTimer;
    }

    protected override void Execute(List<GameEntity> entities)
    {

        foreach (var entity in entities)
        {
            _viewService.LoadEffect(_contexts, entity, entity.effectName.value);
        }
    }
}

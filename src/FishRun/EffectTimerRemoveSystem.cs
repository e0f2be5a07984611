/*
 * Declares the EffectTimer flag. When the Timer component of such an entity is removed, the system
 * asks its target entity to remove the effect with the same name.
 */
using System.Collections.Generic;
using Entitas;

namespace FishRun
{

    [Game]
    public class EffectTimerComponent : IComponent { }
}

public sealed class EffectTimerRemoveSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;
    private readonly Services _services;
    public EffectTimerRemoveSystem(Contexts contexts, Services services)
        : base(contexts.game)
    {
        _contexts = contexts;
        _services = services;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.Timer.Removed());
    }

    protected override bool Filter(GameEntity entity)
    {
        // Rechecking hasTimer skips entities whose Timer was added back before this ran.
        return entity.isEffectTimer && !entity.hasTimer && entity.hasEffectName;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var e in entities)
        {
            var _target = _contexts.game.GetEntityWithId(e.targetId.value);
            if (_target != null)
            {
                string _effectName = e.effectName.value;
                // Replace sets or overwrites the request. RemoveEffectSystem runs earlier in
                // EffectSystems, so it handles the request on its next execute.
                _target.ReplaceEffectRemoveByName(_effectName);
            }
        }
    }
}

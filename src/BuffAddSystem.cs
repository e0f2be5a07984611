/*
 * Reacts to entities gaining the Buff flag and passes each one to BuffService.OnBuffAdd, which
 * handles the start-of-buff work.
 */
using System.Collections.Generic;

using Entitas;

public sealed class BuffAddSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;
    private readonly Services _services;

    public BuffAddSystem(Contexts contexts, Services services) : base(contexts.game)
    {
        _contexts = contexts;
        _services = services;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        // The collector gathers entities when the Buff flag is added.
        return context.CreateCollector(GameMatcher.Buff);
    }

    protected override bool Filter(GameEntity entity)
    {
        // Rechecks the flag, because an entity can lose it between collection and execution.
        return entity.isBuff;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var e in entities)
        {
            _services.BuffService.OnBuffAdd(e);
        }
    }
}

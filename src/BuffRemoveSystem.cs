/*
 * Reacts to buffs being flagged Expired, which BuffTickSystem does, and hands each one to
 * BuffService.OnBuffRemove.
 */
using System.Collections.Generic;

using Entitas;

public sealed class BuffRemoveSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;
    private readonly Services _services;

    public BuffRemoveSystem(Contexts contexts, Services services) : base(contexts.game)
    {
        _contexts = contexts;
        _services = services;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        // Triggers on Expired being added, so each expiry is handled once.
        return context.CreateCollector(GameMatcher.Expired);
    }

    protected override bool Filter(GameEntity entity)
    {
        // Both flags are required, so expired non-buff entities are never passed to the buff
        // service.
        return entity.isBuff && entity.isExpired;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var e in entities)
        {
            _services.BuffService.OnBuffRemove(e);
        }
    }
}

/*
 * When a living shapechanger pickup is triggered, applies its configured buff to the first entity
 * that entered it and then marks the pickup dead so it is consumed.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;

public sealed class DeformTriggerSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;
    private readonly BuffService _services;
    public DeformTriggerSystem(Contexts contexts, Services services)
        : base(contexts.game)
    {
        _contexts = contexts;
        _services = services.BuffService;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.Triggered);
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.isShapechanger && !entity.isDead;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var e in entities)
        {
            if (e.triggerEnter.value == null || e.triggerEnter.value.Count <= 0)
                continue;
            // Only the first entry of the enter list is used; other entities entering in the same
            // batch are ignored.
            var _triggerdata = e.triggerEnter.value[0];
            var _target = _contexts.game.GetEntityWithId(_triggerdata.targetId);
            if (_target == null)
                continue;
            // Targets that are already deformed or glitched are skipped, and the pickup stays
            // alive for a later trigger.
            if (_target.isDeform || _target.isGlitch)
                continue;
            if (e.shapechangerConfig.value.BuffId > 0)
            {
                _services.AddBuff(_target, e.id.value, e.shapechangerConfig.value.BuffId);
                // Marking it dead hands it to DieSystem, which flags it Destroyed, and stops this
                // Filter from selecting it again; a BuffId of zero or less leaves the pickup
                // alive.
                e.isDead = true;
            }
        }
    }
}

/*
 * Replays the particle systems of a deform effect once its name is set on an entity. The collector
 * picks up entities whose EffectName is added or replaced. Filter then keeps only deform entities
 * that already hold an effect container and are not effect timers.
 */
using UnityEngine;
using System.Collections.Generic;
using Entitas;

public class DeformEffectSystem : ReactiveSystem<GameEntity>
{

    private readonly Contexts _contexts;

    public DeformEffectSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.EffectName);
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasEffectName && entity.isDeform && entity.hasEffectContainer && !entity.isEffectTimer;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var entity in entities)
        {
            // Effects are kept under their prefab path; a name not loaded yet does nothing here.
            if (entity.effectContainer.effects.ContainsKey("Prefabs/Effect/" + entity.effectName.value))
            {

                // GetComponentsInChildren includes the effect root's own ParticleSystem and, with
                // no includeInactive argument, skips inactive children; each system found is
                // restarted with Play.
                var _particles   = entity.effectContainer.effects["Prefabs/Effect/" + entity.effectName.value].GetComponentsInChildren<ParticleSystem>();
                for (int i = 0; i < _particles.Length; i++)
                {
                    _particles[i].Play();
                }
            }
        }
    }
}

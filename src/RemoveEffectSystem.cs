/*
 * Handles effect removal requests. The named effect object is destroyed and dropped from the
 * entity's container, and the container itself is removed once it is empty.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Entitas;

public class RemoveEffectSystem : ReactiveSystem<GameEntity>
{

    private readonly Contexts _contexts;
    private readonly IViewService _viewService;

    public RemoveEffectSystem(Contexts contexts, Services services) : base(contexts.game)
    {
        _contexts = contexts;
        _viewService = services.ViewService;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.EffectRemoveByName);
    }

    protected override bool Filter(GameEntity entity)
    {
        // Entities without a container are skipped, and their request component stays on them.
        return entity.hasEffectRemoveByName && entity.hasEffectContainer;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var entity in entities)
        {
            string _name = "Prefabs/Effect/" + entity.effectRemoveByName.value;
            if (entity.effectContainer.effects.ContainsKey(_name))
            {
                GameObject _effect = entity.effectContainer.effects[_name];
                UnityEngine.Object.DestroyImmediate(_effect);
                _effect = null;
                entity.effectContainer.effects.Remove(_name);
                if (entity.effectContainer.effects.Count == 0)
                {
                    entity.RemoveEffectContainer();
                }
            }
            // The request is always removed, even when the name was not found, so the same name
            // can be requested again and be picked up as a new addition.
            entity.RemoveEffectRemoveByName();
        }
    }
}

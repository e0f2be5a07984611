/*
 * Copies an entity's Scale onto its view and gives its model the reciprocal scale, which cancels
 * the view's scale where the model sits under it. Creep entities keep their model scaled along
 * with the view.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using FishRun;

public class ScaleSystem : ReactiveSystem<GameEntity> {
    
    private readonly IGroup<GameEntity> _group;

    public ScaleSystem(Contexts contexts) : base(contexts.game) {
        _group = contexts.game.GetGroup(GameMatcher.Scale);
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Scale);
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasView;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (GameEntity entity in entities) {
            entity.view.value.Scale = entity.scale.value;
            if (entity.hasModel && !entity.isCreep) {
                // Scale (2,4,1) gives the model (0.5,0.25,1), and a zero axis divides to infinity
                // rather than throwing.
                entity.model.value.transform.localScale = new Vector3(1f / entity.scale.value.x, 1f / entity.scale.value.y, 1f / entity.scale.value.z);
            }
        }
    }
}

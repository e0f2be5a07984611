/*
 * Each item that receives a model has that model's local position reset to a fixed offset from its
 * parent.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

/// <summary>
/// 道具模型系统
/// </summary>
public sealed class ItemModelResetPosSystem : ReactiveSystem<GameEntity>{
    readonly Contexts _contexts;

    public ItemModelResetPosSystem(Contexts contexts) : base(contexts.game){
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context){
        return context.CreateCollector(GameMatcher.Model);
    }

    protected override bool Filter(GameEntity entity){
        return entity.hasModel && entity.isItem;
    }

    protected override void Execute(List<GameEntity> entities){
        foreach (var entity in entities){
            // Vector3.back is (0,0,-1), so the model sits at (0,0,-2) in its parent's space,
            // whatever position it had before.
            entity.model.value.transform.localPosition = Vector3.back * 2;
        }
    }
}

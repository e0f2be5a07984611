/*
 * Collects item entities at the moment they are marked dead. Its Execute takes no action on them,
 * so each collected batch passes with no effect.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

/// <summary>
/// 道具倒计时系统
/// </summary>
public class ItemCountdownSystem : ReactiveSystem<GameEntity>{
    readonly Contexts _contexts;

    public ItemCountdownSystem(Contexts contexts) : base(contexts.game){
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context){
        return context.CreateCollector(GameMatcher.Dead.Added());
    }

    protected override bool Filter(GameEntity entity){
        return entity.isItem && entity.isDead;
    }

    protected override void Execute(List<GameEntity> entities){
    }
}

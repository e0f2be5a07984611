/*
 * When an ItemLife helper entity's timer is removed, the item named by its target id is marked
 * dead and, if it is shown, its flash effect is stopped.
 */
using System.Collections.Generic;
using Entitas;

/// <summary>
/// 道具附加道具销毁系统
/// </summary>
public sealed class ItemLifeOverSystem : ReactiveSystem<GameEntity>{
    //负责将道具从世界中移除

    readonly Contexts _contexts;

    public ItemLifeOverSystem(Contexts contexts) : base(contexts.game){
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context){
        return context.CreateCollector(GameMatcher.Timer.Removed());
    }

    protected override bool Filter(GameEntity entity){
        return entity.isItemLife && !entity.hasTimer;
    }

    protected override void Execute(List<GameEntity> entities){
        foreach (var entity in entities)
        {
            // The helper points at the item by id, so if that item is already gone the lookup is
            // null and nothing happens.
            var itemEntity = _contexts.game.GetEntityWithId(entity.targetId.value);
            if (itemEntity != null) {
                itemEntity.isDead = true;
                if (itemEntity.hasView) {// 隐藏时没有ViewComponent
                    UView uView = itemEntity.view.value as UView;
                    uView.StopFlash();
                }
            }
        }
    }
}

/*
 * Two item systems. The first keeps the contexts and services but does no work on initialize. The
 * second reacts when an entity's day status turns Noon or Dusk: at Noon it asks the creator
 * service to respawn items, and at Dusk it stops every pending respawn helper and marks every
 * typed item dead. The whole mechanism is skipped while the newbie process runs, and the group
 * enumerators kept in fields are disposed on teardown.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using Config;
using FishRun;

//初始化道具
public class InitItemSystem : IInitializeSystem{
    readonly Contexts _contexts;
    readonly Services _services;

    public InitItemSystem(Contexts contexts,Services services){
        _contexts = contexts;
        _services = services;
    }

    public void Initialize(){ 
    }
}


/// <summary>
/// 道具销毁系统
/// </summary>
public sealed class ItemCanRespawnSystem : ReactiveSystem<GameEntity> , ITearDownSystem{
    readonly Contexts _contexts;
    readonly IGroup<GameEntity> _itemRespawnGroup;
    readonly IGroup<GameEntity> _itemGroup;

    readonly Services _services;
    HashSet<GameEntity>.Enumerator itemRespawn;
    HashSet<GameEntity>.Enumerator itemgroup;

    public ItemCanRespawnSystem(Contexts contexts,Services services) : base(contexts.game){
        _services = services;
        _contexts = contexts;
        _itemRespawnGroup = contexts.game.GetGroup(Matcher<GameEntity>.AllOf(GameMatcher.ItemRespawn,GameMatcher.Timer));
        _itemGroup = contexts.game.GetGroup(Matcher<GameEntity>.AllOf(GameMatcher.Item,GameMatcher.ItemType));
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context){
        return context.CreateCollector(GameMatcher.DayStatus);
    }

    protected override bool Filter(GameEntity entity){
        return entity.dayStatus.value == DayStatus.Noon || entity.dayStatus.value == DayStatus.Dusk;
    }

    protected override void Execute(List<GameEntity> entities){
        // Only the first collected entity's status is read, so if several entities changed in one
        // batch, the first one decides.
        var status = entities[0].dayStatus.value;

    //如果是新手阶段 我们选择不进行此机制
        if (Singleton<NewBieController>.Instance.IsInNewbieProcess()){
            return;
        }   

        itemRespawn = _itemRespawnGroup.GetEnumerator();
        if (status == DayStatus.Noon){
            _services.CreatorService.ItemRespawn();
        }
        if (status == DayStatus.Dusk){
            // Neither flag set in these loops is part of its group's matcher, so the loops don't
            // change the sets they walk.
            while (itemRespawn.MoveNext()){
                itemRespawn.Current.isCanRespawn = false;
            }

            itemgroup = _itemGroup.GetEnumerator();
            while (itemgroup.MoveNext()){
                itemgroup.Current.isDead = true;
            }
        }
    }

    public void TearDown(){
        itemgroup.Dispose();
        itemRespawn.Dispose();
    }
}

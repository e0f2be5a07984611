/*
 * When a respawn helper's timer is removed while its CanRespawn flag is still set, items are
 * created from the helper's config and a new respawn timer is requested for the same config.
 * ItemCanRespawnSystem clears CanRespawn at Dusk, and after that, expiring helpers no longer pass
 * the filter.
 */
using System.Collections.Generic;
using Config;
using Entitas;

/// <summary>
/// 道具复活系统
/// </summary>
public sealed class ItemRespawnSystem : ReactiveSystem<GameEntity>, ITearDownSystem {
    readonly Contexts _contexts;
    readonly Services _services;
    ItemConfig itemConfig;

    public ItemRespawnSystem(Contexts contexts, Services services) : base(contexts.game) {
        _contexts = contexts;
        _services = services;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Timer.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isItemRespawn && !entity.hasTimer && entity.isCanRespawn;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var entity in entities) {
            itemConfig = entity.itemConfig.value;
            _services.CreatorService.CreateItems(itemConfig);
            _services.TimerService.CreateItemRespawnTimer(itemConfig);
        }
    }

    public void TearDown() {
        itemConfig = null;
    }
}

/*
 * Re-evaluates item visibility when a local-player character's Level is added or replaced. Items
 * with a level above 0 are hidden unless their level equals that character's, and level-0 items
 * are left unchanged.
 */
using Entitas;
using UnityEngine;
using System.Collections.Generic;

public class UpdateHideItemSystem : ReactiveSystem<GameEntity>
{
    private readonly Contexts _contexts;
    private readonly IGroup<GameEntity> _items;

    public UpdateHideItemSystem(Contexts contexts) : base(contexts.game)
    {
        _contexts = contexts;
        _items = _contexts.game.GetGroup(GameMatcher.Item);
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.Level);
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.isCharacter && entity.owner.value.isLocal;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        // Only the first collected entity is used.
        var localChar = entities[0];

        foreach (var item in _items)
        {
            if (item.level.value > 0)
            {
                var hide = localChar.level.value != item.level.value;
                item.isHide = hide;
            }
        }
    }
}

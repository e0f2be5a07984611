/*
 * A Hide flag on an entity turns its model off, and removing the flag turns it back on. A newly
 * added model is also synced, so a model attached to an entity that is already hidden starts
 * inactive.
 */
using Entitas;
using System.Collections.Generic;
using FishRun;

[Game]
public class HideComponent: IComponent
{

}

public class HideSystem : ReactiveSystem<GameEntity>
{
    public HideSystem(Contexts contexts) : base(contexts.game)
    {

    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
    {
        return context.CreateCollector(GameMatcher.Model.Added(), GameMatcher.Hide.AddedOrRemoved());
    }

    protected override bool Filter(GameEntity entity)
    {
        return entity.hasModel;
    }

    protected override void Execute(List<GameEntity> entities)
    {
        foreach (var entity in entities)
        {
            entity.model.value.SetActive(!entity.isHide);
        }

    }
}

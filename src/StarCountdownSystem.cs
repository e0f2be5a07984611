/*
 * Lowers the unique StarCount by the number of stars flagged dead since the last run; for example,
 * 3 deaths take a count of 20 down to 17.
 */
using Entitas;

public class StarCountdownSystem : ReactiveSystem<GameEntity> {

    private readonly Contexts _contexts;

    public StarCountdownSystem(Contexts contexts) : base(contexts.game) {
        _contexts = contexts;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Dead.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isStar && entity.isDead;
    }

    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        // The Entitas reactive system clears the collector before Execute, so deaths during the
        // newbie process are never counted.
        if (Singleton<FishRun.NewBieController>.Instance.IsInNewbieProcess()) {
            return;
        }
        _contexts.game.ReplaceStarCount(_contexts.game.starCount.value - entities.Count);
    }
}

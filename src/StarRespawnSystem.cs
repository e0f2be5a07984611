/*
 * When the Timer is removed from a StarRespawn entity, spawns a batch of stars and restarts the
 * timer, so respawns keep repeating. The batch size is worldConfig.starCount, capped by the gap
 * between the current count and starUpdateNum.
 */
using Entitas;
using FishRun;

public sealed class StarRespawnSystem : ReactiveSystem<GameEntity> {

    private readonly GameContext _game;
    private readonly Services _services;

    public StarRespawnSystem(Contexts contexts,Services services) : base(contexts.game) {
        _game = contexts.game;
        _services = services;
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Timer.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isStarRespawn && !entity.hasTimer;
    }

    /// <summary>
    /// Spawns one batch per Execute, however many respawn entities were collected.
    /// </summary>
    protected override void Execute(System.Collections.Generic.List<GameEntity> entities) {
        int count =_game.worldConfig.value.starUpdateNum;
        int updateCount = _game.worldConfig.value.starCount;
        int back = count - _game.starCount.value;
        // For example, with starUpdateNum 30, a current count of 25 and a starCount of 10, the gap
        // is 5, so 5 stars spawn. A full field spawns none but still restarts the timer.
        if (updateCount > back) {
            updateCount = back;
        }
        
        _game.ReplaceStarCount(_game.starCount.value+updateCount);
        _services.CreatorService.CreateStars(updateCount);
        _services.TimerService.CreateStarRespawnTimer();
    }
}

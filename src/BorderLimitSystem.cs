/*
 * Each frame, keeps every entity that has Character and Position, and every one that has Creep and
 * Position, inside the world bounds. Each position is first flattened to z = 0 and then clamped by
 * GameController.LimitPosInWorld.
 */
using Entitas;
using FishRun;

public class BorderLimitSystem : IExecuteSystem
{
    private readonly GameContext _game;
    private readonly IGroup<GameEntity> _players;
    private readonly IGroup<GameEntity> _NPCs;

    public BorderLimitSystem(Contexts contexts)
    {
        _game = contexts.game;
        _players = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Character, GameMatcher.Position));
        _NPCs = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Creep, GameMatcher.Position));

    }

    public void Execute()
    {
        // GetEntities returns an array, so replacing Position while iterating does not change the
        // loop.
        foreach (var entity in _players.GetEntities())
        {
            var pos = entity.position.value;
            // Setting z to 0 first means an entity whose z is not zero is rewritten even when it
            // is inside the x/y bounds.
            pos.z = 0;
            pos = GameController.Instance.LimitPosInWorld(pos);
            // Unity's Vector3 inequality uses an approximate comparison. Only a real correction
            // calls ReplacePosition and raises a Position change.
            if (pos != entity.position.value)
            {
                entity.ReplacePosition(pos);
            }
        }

        foreach (var entity in _NPCs.GetEntities())
        {
            var pos = entity.position.value;
            pos.z = 0;
            pos = GameController.Instance.LimitPosInWorld(pos);
            if (pos != entity.position.value)
            {
                entity.ReplacePosition(pos);
            }
        }
    }
}

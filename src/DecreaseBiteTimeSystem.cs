/*
 * Counts down every BiteTime by one fixed lockstep step without removing it, even on dead
 * entities. CheckBiteOverSystem acts once the value is negative.
 */
using System.Collections.Generic;

using Entitas;

using LockStep;

public sealed class DecreaseBiteTimeSystem : IExecuteSystem
{
    private readonly Contexts _contexts;
    private readonly IGroup<GameEntity> _group;
    private readonly List<GameEntity> _buffer;

    public DecreaseBiteTimeSystem(Contexts contexts)
    {
        _contexts = contexts;
        _group = contexts.game.GetGroup(GameMatcher.BiteTime);
        _buffer = new List<GameEntity>();
    }

    public void Execute()
    {
        foreach (var e in _group.GetEntities(_buffer))
        {
            e.ReplaceBiteTime(e.biteTime.value - LockStepConst.fixedTime);
        }
    }
}

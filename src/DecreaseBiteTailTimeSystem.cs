/*
 * Counts down each tail-bite cooldown by one fixed lockstep step and removes the component once it
 * goes below zero. BiteTailSystem skips characters that still have the component.
 */
using System.Collections.Generic;

using Entitas;

using LockStep;

public sealed class DecreaseBiteTailTimeSystem : IExecuteSystem
{
    private readonly Contexts _contexts;
    private readonly IGroup<GameEntity> _group;
    private readonly List<GameEntity> _buffer;

    public DecreaseBiteTailTimeSystem(Contexts contexts)
    {
        _contexts = contexts;
        _group = contexts.game.GetGroup(GameMatcher.BiteTailCDTime);
        _buffer = new List<GameEntity>();
    }

    public void Execute()
    {
        foreach (var e in _group.GetEntities(_buffer))
        {
            e.ReplaceBiteTailCDTime(e.biteTailCDTime.value - LockStepConst.fixedTime);
            // The removal needs a negative value, so a cooldown that lands exactly on 0 lasts one
            // more step.
            if (e.biteTailCDTime.value < 0)
            {
                e.RemoveBiteTailCDTime();
            }
        }
    }
}

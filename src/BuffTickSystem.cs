/*
 * Advances each live buff's elapsed time by one fixed lockstep step and calls
 * BuffService.OnBuffTick. A buff whose time has reached its duration is flagged Expired instead of
 * being ticked.
 */
using System.Collections.Generic;

using Entitas;

using LockStep;

public class BuffTickSystem : IExecuteSystem
{
    private readonly IGroup<GameEntity> _group;
    private readonly List<GameEntity> _buffer;
    private readonly Services _services;

    public BuffTickSystem(Contexts contexts, Services services)
    {
        _group = contexts.game.GetGroup(GameMatcher.Buff);
        _buffer = new List<GameEntity>();
        _services = services;
    }

    public void Execute()
    {
        foreach (var e in _group.GetEntities(_buffer))
        {
            // Expired buffs stay in the group until removed, so they must not keep ticking.
            if (e.isExpired) continue;
            // The check comes before the increment. Starting from 0 with duration 1.0 and a step
            // of 0.5, the buff ticks twice and is flagged on the third pass.
            if (e.time.value >= e.duration.value)
            {
                e.isExpired = true;
                continue;
            }

            e.ReplaceTime(e.time.value + LockStepConst.fixedTime);
            _services.BuffService.OnBuffTick(e);
        }
    }
}

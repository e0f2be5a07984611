/*
 * Counts down every entity's Timer by LockStepConst.fixedTime once per Execute, so a timer of 1
 * with a step of 0.1 reaches about zero after ten ticks. RemoveTimersSystem runs next and clears
 * negative timers.
 */
using Entitas;
using LockStep;
using System.Collections.Generic;

public sealed class DecreaseTimersSystem : IExecuteSystem {

    private readonly Contexts _contexts;

    private readonly IGroup<GameEntity> _group;
    private readonly List<GameEntity> _buffer;

    public DecreaseTimersSystem(Contexts contexts) {
        _contexts = contexts;
        _group = contexts.game.GetGroup(GameMatcher.Timer);
        _buffer = new List<GameEntity>();
    }

    public void Execute() {
        var entities = _group.GetEntities(_buffer);
        foreach (GameEntity entity in entities) {
            entity.timer.value -= LockStepConst.fixedTime;
        }
    }
}

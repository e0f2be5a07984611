/*
 * Removes the Timer from each entity whose value fell below zero and flags that entity destroyed;
 * StarRespawnSystem reacts to this removal. A timer at exactly 0 survives one more tick before it
 * is removed.
 */
using Entitas;
using System.Collections.Generic;

public sealed class RemoveTimersSystem : IExecuteSystem {
    private readonly IGroup<GameEntity> _group;
    private readonly List<GameEntity> _buffer;

    public RemoveTimersSystem(Contexts contexts) {
        _group = contexts.game.GetGroup(GameMatcher.Timer);
        _buffer = new List<GameEntity>();
    }

    public void Execute() {
        var entities = _group.GetEntities(_buffer);
        foreach (var entity in entities) {
            if (entity.timer.value < 0) {
                entity.RemoveTimer();
                entity.isDestroyed = true;
            }
        }
    }
}

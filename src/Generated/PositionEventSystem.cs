/*
 * Passes an entity's new position to each of its IPositionListener objects after Position is added
 * or replaced. Collected entities are filtered again, since Position or the listener list may have
 * been removed in the meantime.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PositionEventSystem : ReactiveSystem<GameEntity> {
    readonly List<IPositionListener> _listenerBuffer;

    public PositionEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IPositionListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Position.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasPosition && entity.hasPositionListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.position;
            _listenerBuffer.Clear();
            // Copying into the reused buffer lets listeners change the entity's listener list
            // while they are being called.
            _listenerBuffer.AddRange(e.positionListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPosition(e, component.value);
            }
        }
    }
}

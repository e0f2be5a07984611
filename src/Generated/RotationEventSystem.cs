/*
 * Calls OnRotation on each IRotationListener an entity holds after Rotation is added or replaced.
 * Filter drops collected entities that no longer have both components.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RotationEventSystem : ReactiveSystem<GameEntity> {
    readonly List<IRotationListener> _listenerBuffer;

    public RotationEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IRotationListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Rotation.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasRotation && entity.hasRotationListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.rotation;
            _listenerBuffer.Clear();
            // Copying first keeps the loop valid if a listener adds or removes listeners. The
            // buffer is reused across entities, so no new list is made for each one.
            _listenerBuffer.AddRange(e.rotationListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnRotation(e, component.value);
            }
        }
    }
}

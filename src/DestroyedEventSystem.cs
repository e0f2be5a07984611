using System.Collections.Generic;
using Entitas;
using UnityEngine;

/// <summary>
/// Tells destroyed listeners when an entity is flagged Destroyed.
/// </summary>
public sealed class DestroyedEventSystem : ReactiveSystem<GameEntity> {
    readonly List<IDestroyedListener> _listenerBuffer;

    public DestroyedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IDestroyedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Destroyed.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Re-checked because the flag or listeners may have been removed after collection.
        return entity.isDestroyed && entity.hasDestroyedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // be careful when removing components / destroying entities
            // copy the list of listeners to be able to remove listeners while dispatching events
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.destroyedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnDestroyed(e);
            }
        }
    }
}

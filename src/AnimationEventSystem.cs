/*
 * Sends each entity's new Animation value to that entity's animation listeners. Entities are
 * collected when Animation is added, and Filter checks them again at execute time. Each listener
 * in the entity's list is called in list order with the entity and the value.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

public sealed class AnimationEventSystem : ReactiveSystem<GameEntity> {
    /// <summary>
    /// One buffer is reused for every entity and every frame. It is cleared before each fill, so
    /// one entity's listeners never reach another entity.
    /// </summary>
    readonly List<IAnimationListener> _listenerBuffer;

    public AnimationEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IAnimationListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Animation.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // The component may have been removed between collection and execute, and an entity
        // without listeners has no one to notify.
        return entity.hasAnimation && entity.hasAnimationListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // The value is read once per entity, before any listener runs.
            var component = e.animation;
            // be careful when removing components / destroying entities
            // copy the list of listeners to be able to remove listeners while dispatching events
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.animationListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnAnimation(e, component.value);
            }
        }
    }
}

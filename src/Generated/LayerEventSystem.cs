/*
 * Notifies each ILayerListener on an entity after its Layer component is added or replaced. Filter
 * rechecks the collected entities, because either component may be gone by the time Execute runs.
 */
using System.Collections.Generic;
using Entitas;

public sealed class LayerEventSystem : ReactiveSystem<GameEntity> {
    readonly List<ILayerListener> _listenerBuffer;

    public LayerEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<ILayerListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Layer.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasLayer && entity.hasLayerListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.layer;
            // Listeners are copied first, so one that unsubscribes during OnLayer does not break
            // the loop.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.layerListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLayer(e, component.value);
            }
        }
    }
}

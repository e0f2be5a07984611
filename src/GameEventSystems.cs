/*
 * Groups the game event dispatch systems, which execute in the order they are added.
 */
using Entitas;

public sealed class GameEventSystems : Feature {

    public GameEventSystems(Contexts contexts) {
        Add(new AnimationEventSystem(contexts));
        Add(new DestroyedEventSystem(contexts));
        Add(new LayerEventSystem(contexts));
        Add(new PositionEventSystem(contexts));
        Add(new RotationEventSystem(contexts));
    }
}

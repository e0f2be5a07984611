/*
 * Stores an entity's layer, and adding it raises a generated event on that entity.
 */
using Entitas.CodeGeneration.Attributes;

namespace FishRun
{
    [Game, Event(EventTarget.Self, EventType.Added)]
    public class LayerComponent : Entitas.IComponent
    {
        public EnumLayer value;
    }
}

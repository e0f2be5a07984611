/*
 * Holds the entity's IView, which PhysicsDetectionSystem requires on the caster before it accepts
 * any hit.
 */
using ECS;

namespace FishRun {
    [Game]
    public class ViewComponent: Entitas.IComponent {
        public IView value;
    }
}

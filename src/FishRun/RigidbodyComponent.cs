/*
 * Wraps an IRigidbody, and both detection systems scan the entities that have it.
 */
namespace FishRun {
    [Game]
    public class RigidbodyComponent : Entitas.IComponent {
        public IRigidbody value;
    }
}

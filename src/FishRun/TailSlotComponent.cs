/*
 * Points to the entity that TailScaleSystem copies this entity's scale onto.
 */
namespace FishRun {
    [Game]
    public class TailSlotComponent : Entitas.IComponent {
        public GameEntity value;
    }
}

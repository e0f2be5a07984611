/*
 * Component whose value is a reference to another GameEntity.
 */
namespace FishRun {
    [Game]
    public class ControlledCharacterComponent: Entitas.IComponent {
        public GameEntity value; 
    }
}

/*
 * Holds a player's name as a string on a game entity.
 */
namespace FishRun {
    [Game]
    public class PlayerNameComponent : Entitas.IComponent {
        public string value;
    }
}

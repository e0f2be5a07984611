/*
 * Unique status value for the current game phase, such as Playing or GameOver.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
namespace FishRun
{
    [Status, Unique]
    public class GameStateComponent :IComponent
    {
        public GameState value;
    }
}

/*
 * Gives game entities a unique integer id, indexed for lookup by value.
 */
using Entitas.CodeGeneration.Attributes;

namespace FishRun {
    [Game]
    public class IdComponent : Entitas.IComponent {
        [PrimaryEntityIndex] public int value;
    }
}

/*
 * A star flag, the id of the entity a star flies toward, and the unique count of live stars.
 */
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace FishRun {
    [Game]
    public class StarComponent : Entitas.IComponent {

    }

    [Game]
    public class StarTargetComponent : Entitas.IComponent {
        public int value;
    }

    [Game]
    [Unique]
    public class StarCountComponent : Entitas.IComponent {
        public int value;
    }
}

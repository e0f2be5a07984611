/*
 * Two empty flag components; Tail marks the entities that TailPositionUpdateSystem moves along
 * with their owners.
 */
using UnityEngine;

namespace FishRun {
    public class WeakComponent : Entitas.IComponent { }

    [Game]
    public class TailComponent : Entitas.IComponent { }
}

/*
 * BiteTime is the biter's hold countdown. Catcher on the victim points to its biter, and Caughter
 * on the biter points to its victim.
 */
using Entitas;

using UnityEngine;

namespace FishRun
{
    [Game]
    public class BiteTimeComponent : IComponent
    {
        public float value;
    }

    [Game]
    public class CatcherComponent : IComponent
    {
        public GameEntity value;
    }

    [Game]
    public class CaughterComponent : IComponent
    {
        public GameEntity value;
    }
}

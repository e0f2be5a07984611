/*
 * Game component for world position; Event(Self) generates a listener notified when it changes.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace FishRun
{
    [Game]
    [Event(EventTarget.Self)]
    public class PositionComponent : IComponent
    {
        public Vector3 value;
    }
}

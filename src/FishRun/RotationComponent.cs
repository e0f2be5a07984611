/*
 * Game component for rotation; Event(Self) generates a listener notified when it changes.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace FishRun
{
    [Game]
    [Event(EventTarget.Self)]
    public class RotationComponent : IComponent
    {
        public Quaternion value;
    }
}

/*
 * Holds the current animation name; Event(Self) gives the entity listener callbacks when it
 * changes.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

using UnityEngine;

namespace FishRun
{
    [Game, Event(EventTarget.Self)]
    public class AnimationComponent : IComponent
    {
        public string value;
    }
}

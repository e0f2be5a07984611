/*
 * Holds a Unity camera; Unique gives the game context a single-entity accessor for it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

using UnityEngine;

namespace FishRun
{
    [Game, Unique]
    public class CameraComponent : IComponent
    {
        public Camera value;
    }
}

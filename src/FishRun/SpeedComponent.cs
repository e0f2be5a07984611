/*
 * Game component holding an entity's scalar speed as a float.
 */
using UnityEngine;
using Entitas;

namespace FishRun
{
    [Game]
    public class SpeedComponent : IComponent
    {
        public float value;
    }
}

/*
 * Game component holding an entity's per-axis Vector3 scale.
 */
using UnityEngine;
using Entitas;

namespace FishRun
{
    [Game]
    public class ScaleComponent : IComponent
    {
        public Vector3 value;
    }
}

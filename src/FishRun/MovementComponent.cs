/*
 * Game component holding the Vector3 displacement applied in one position update.
 */
using UnityEngine;
using Entitas;

namespace FishRun
{
    [Game]
    public class MovementComponent : IComponent
    {
        public Vector3 value;
    }
}

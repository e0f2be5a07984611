/*
 * Game component holding a Vector3 position offset for an entity.
 */
using UnityEngine;
using Entitas;

namespace FishRun
{
    [Game]
    public class LocalPositionComponent : IComponent
    {
        public Vector3 value;
    }
}

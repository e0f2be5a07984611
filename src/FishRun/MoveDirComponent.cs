/*
 * Game component holding the Vector3 direction an entity moves toward.
 */
using UnityEngine;
using Entitas;

namespace FishRun
{
    [Game]
    public class MoveDirComponent : IComponent
    {
        public Vector3 value;
    }
}

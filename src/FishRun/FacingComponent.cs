/*
 * Game component holding an entity's 2D facing direction as a Vector2.
 */
using UnityEngine;
using Entitas;

namespace FishRun
{
    [Game]
    public class FacingComponent : IComponent
    {
        public Vector2 value;
    }
}

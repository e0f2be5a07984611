/*
 * Declares the Rock flag component for marking rock entities.
 */
using Entitas;
using UnityEngine;

namespace FishRun
{
    [Game]
    public class RockComponent : IComponent { }
}

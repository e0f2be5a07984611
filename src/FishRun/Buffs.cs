/*
 * Flag components for character states; ChangeSoul changes who may bite and be bitten in
 * BiteSystem.
 */
using Entitas;

using UnityEngine;

namespace FishRun
{
    [Game]
    public class AccelerateComponent : IComponent
    {
    }

    [Game]
    public class ChangeSoulComponent : IComponent
    {
    }

    [Game]
    public class DeformComponent : IComponent
    {
    }

    [Game]
    public class CanDeformComponent : IComponent
    {
    }
}

/*
 * Entitas component that stores a single float on game entities.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

/// <summary>
/// Registers the component with the generated Game context.
/// </summary>
[Game]
public class CameraSizeComponent:IComponent{
    public float value;
}

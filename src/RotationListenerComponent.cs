/*
 * Entitas component attaching a list of IRotationListener objects to an entity; the list starts
 * null here.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;

[DontGenerate(false)]
public sealed class RotationListenerComponent : IComponent {
    public List<IRotationListener> value;
}

/*
 * Entitas component attaching a list of IPositionListener objects to an entity; the list starts
 * null here.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;

[DontGenerate(false)]
public sealed class PositionListenerComponent : IComponent {
    public List<IPositionListener> value;
}

/*
 * Entitas component attaching a list of IDestroyedListener objects to an entity; the list starts
 * null here.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;

[DontGenerate(false)]
public sealed class DestroyedListenerComponent : IComponent {
    public List<IDestroyedListener> value;
}

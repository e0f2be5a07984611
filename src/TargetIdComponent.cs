/*
 * Refers to another entity by its Id value, resolved through the id index.
 */
using Entitas;

[Game]
public class TargetIdComponent : IComponent
{
    public int value;
}

/*
 * Entitas execute system that stores the Contexts passed to its constructor.
 */
using Entitas;
using UnityEngine;

public class AbilityUpdateSystem : IExecuteSystem
{
    private readonly Contexts _contexts;

    public AbilityUpdateSystem(Contexts contexts)
    {
        _contexts = contexts;
    }

    public void Execute()
    {
    }
}

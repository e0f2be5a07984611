/*
 * Ticks buffs first, then lets the reactive remover handle any that the tick just flagged as
 * expired.
 */
using Entitas;

public class BuffSystems : Feature
{
    public BuffSystems(Contexts contexts, Services services)
    {
        Add(new BuffTickSystem(contexts, services));
        Add(new BuffRemoveSystem(contexts, services));
    }
}

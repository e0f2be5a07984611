/*
 * Bundles the attack systems into one Entitas feature that runs them in the order added: bites are
 * found first, timers tick next, and finished bites are resolved last.
 */
using Entitas;

public class AttackSystems : Feature
{
    public AttackSystems(Contexts contexts, Services services)
    {
        Add(new BiteSystem(contexts, services));
        Add(new BiteTailSystem(contexts, services));
        Add(new DecreaseBiteTailTimeSystem(contexts));
        Add(new DecreaseBiteTimeSystem(contexts));
        // This runs after DecreaseBiteTimeSystem, so a bite whose timer drops below zero this pass
        // is completed in the same pass.
        Add(new CheckBiteOverSystem(contexts, services));
    }
}

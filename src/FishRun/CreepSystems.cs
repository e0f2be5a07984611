/*
 * Groups the creep systems: spawning and retiring by day status runs before the model setup.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace FishRun {
    public class CreepSystems : Feature {
        public CreepSystems(Contexts contexts, Services services) {
            Add(new CreepBornAndDiedSystem(contexts, services));
            Add(new CreepSetUpSystem(contexts, services));
        }
    }
}

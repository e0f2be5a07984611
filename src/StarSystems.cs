/*
 * Bundles the star systems: initial spawn, trigger-to-target assignment, timed respawn, count
 * decrement on death, then flight toward targets.
 */
using UnityEngine;

public class StarSystems : Feature {

    public StarSystems(Contexts contexts,Services services) {
        Add(new InitStarSystem(contexts,services));
        Add(new StarTriggerSystem(contexts,services));
        Add(new StarRespawnSystem(contexts,services));
        Add(new StarCountdownSystem(contexts));
        Add(new FishRun.StarAdsorbSystem(contexts, services));
    }
}

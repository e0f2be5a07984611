/*
 * Trigger contract that checks a layer and queries overlaps through an IPhysicsService.
 */
using UnityEngine;

public interface ITrigger
{
    int CheckedLayer { get; set; }

    void InitTrigger(Contexts contexts, GameEntity entity);

    int Overlap(Vector3 position, Vector3 scale, Quaternion rot, Collider[] results, IPhysicsService physicsService);
}

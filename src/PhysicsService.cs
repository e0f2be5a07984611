/*
 * Exposes Unity's non-allocating box cast, box overlap and sphere overlap through IPhysicsService.
 * Each call writes hits into the caller's array, returns how many were written, and always
 * includes trigger colliders. Hits beyond the array's length are not reported.
 */
using UnityEngine;

public class PhysicsService : Service, IPhysicsService
{
    public PhysicsService(Contexts contexts) : base(contexts)
    {
    }

    public int BoxCast(Vector3 center, Vector3 halfExtents, Vector3 direction, RaycastHit[] results, Quaternion orientation, float maxDistance,
        int layerMask)
    {
        return Physics.BoxCastNonAlloc(center, halfExtents, direction, results, orientation, maxDistance, layerMask, QueryTriggerInteraction.Collide);
    }

    public int OverlapBox(Vector3 center, Vector3 halfExtents, Collider[] results, Quaternion orientation, int layerMask)
    {
        return Physics.OverlapBoxNonAlloc(center, halfExtents, results, orientation, layerMask, QueryTriggerInteraction.Collide);
    }

    public int OverlapSphere(Vector3 position, float radius, Collider[] results, int layerMask)
    {
        return Physics.OverlapSphereNonAlloc(position, radius, results, layerMask, QueryTriggerInteraction.Collide);
    }
}

/*
 * Computes new velocities for a collision. The detector's Movement is reflected across the hit
 * normal, the target keeps its own Movement, and an entity without Movement gets zero.
 */
using UnityEngine;

public class PhysicsHelper {
    public static void CalculateCollision(GameEntity detector,GameEntity target,CollisionData hit,out Vector3 detectorSpeed,out Vector3 targetSpeed) {
        detectorSpeed = targetSpeed = Vector3.zero;

        if (detector.hasMovement) {
            var p = Vector3.Project(detector.movement.value,hit.hitNormal);
            var r = detector.movement.value - p;
            // For example, movement (3,-2,0) with normal (0,1,0) gives p=(0,-2,0) and r=(3,0,0),
            // so the result is (3,2,0).
            detectorSpeed = r - p;
        }
        if (target.hasMovement) {
            targetSpeed = target.movement.value;
        }
    }
}

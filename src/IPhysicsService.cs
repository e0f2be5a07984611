/*
 * Abstracts a box cast, a box overlap and a sphere overlap, each writing into a caller-supplied
 * results array filtered by a layer mask.
 */
using UnityEngine;

/// <summary>
/// 射线检测的接口
/// </summary>
public interface IPhysicsService
{
    int BoxCast(Vector3 center, Vector3 halfExtents, Vector3 direction, RaycastHit[] results, Quaternion orientation, float maxDistance, int layerMask);
    int OverlapBox(Vector3 center, Vector3 halfExtents, Collider[] results, Quaternion orientation, int layerMask);
    int OverlapSphere(Vector3 position, float radius, Collider[] results, int layerMask);
}

/*
 * Plain data describing one collision between a detecting entity and a target entity.
 */
using UnityEngine;

public class CollisionData
{
    public GameEntity detector;
    public GameEntity target;
    public Vector3 hitNormal;
    public Vector3 hitPoint;
    public Vector3 centroid;
    public float distance;
    public Vector3 hitDir;
    public Vector2 textcoord;
    public bool targetIsForward;
}

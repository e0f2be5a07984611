/*
 * Exposes a Unity Collider and initializes it against an entity.
 */
using UnityEngine;

public interface ICollider
{
    Collider Collider { get; }
    void Init(Contexts contexts, GameEntity entity);
}

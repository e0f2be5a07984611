/*
 * Listener receiving a game entity paired with a Quaternion rotation.
 */
using UnityEngine;

public interface IRotationListener
{
    void OnRotation(GameEntity entity, Quaternion value);
}

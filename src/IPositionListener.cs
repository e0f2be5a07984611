/*
 * Listener receiving a game entity paired with a Vector3 position.
 */
using UnityEngine;

public interface IPositionListener
{
    void OnPosition(GameEntity entity, Vector3 value);
}

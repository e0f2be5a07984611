/*
 * Marker component; ViewService registers it as the entity's rigidbody whenever a prefab carries
 * it.
 */
using Entitas;
using UnityEngine;
using ECS;

public class URigidbody :MonoBehaviour, IRigidbody
{
}

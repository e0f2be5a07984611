/*
 * Box collider wrapper for entities. Init caches the required BoxCollider and gives the entity an
 * empty HitRecords list.
 */
using UnityEngine;
using ECS;
using System.Collections.Generic;

[RequireComponent(typeof(BoxCollider))]
public class UBoxCollider : MonoBehaviour, ICollider
{
    private BoxCollider _collider;

    public Collider Collider
    {
        get
        {
            return _collider;
        }
    }

    protected Vector3 size
    {
        get
        {
            return _collider.size;
        }
        set
        {
            _collider.size = value;
        }
    }
    // 组建需要在View类之后加载（否则会清除添加的Component）
    public void Init(Contexts contexts, GameEntity entity)
    {
        _collider = GetComponent<BoxCollider>();
        // Adding HitRecords throws if the entity already has one, so Init runs once per entity.
        entity.AddHitRecords(new List<GameEntity>());
    }
}

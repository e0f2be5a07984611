/*
 * Two trigger shapes, box and sphere, that turn serialized layers into a bitmask and query
 * overlaps through IPhysicsService. InitTrigger caches the collider, builds the mask and adds four
 * empty trigger-data components to the entity. Overlap then tests a volume sized from the
 * collider's size or radius. The sphere version also takes its radius from world config for star
 * entities.
 */
using UnityEngine;
using ECS;
using System.Collections.Generic;

[RequireComponent(typeof(BoxCollider))]
public class BoxTrigger : MonoBehaviour, ITrigger
{
    /// <summary>
    /// Layers to test against; each one contributes one bit to CheckedLayer.
    /// </summary>
    [SerializeField]
    private EnumLayer[] _layers;

    private BoxCollider _collider;
    private int _checkedLayer;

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

    public int CheckedLayer
    {
        get
        {
            return _checkedLayer;
        }

        set
        {
            _checkedLayer = value;
        }
    }

    public void InitTrigger(Contexts contexts, GameEntity entity)
    {
        _collider = GetComponent<BoxCollider>();
        if (_layers.Length > 0)
        {
            foreach (var l in _layers)
            {
                // Each layer sets bit 1 << layer, so layers 8 and 9 give 768. Bits are ORed onto
                // the existing value, so calling InitTrigger again keeps the earlier bits.
                _checkedLayer |= (1 << (byte)l);
            }
        }

        // These Add calls throw if the entity already holds the component, so InitTrigger runs
        // once per entity.
        entity.AddRawTriggerData(new List<TriggerData>());
        entity.AddTriggerRecord(new Dictionary<int, TriggerData>());
        entity.AddTriggerEnter(new List<TriggerData>());
        entity.AddTriggerExit(new List<TriggerData>());
    }

    public int Overlap(Vector3 position, Vector3 scale, Quaternion rot, Collider[] results, IPhysicsService physicsService)
    {
        // Half-extents for OverlapBox are the collider size times scale, halved. For example, size
        // (2,1,1) at scale (3,1,1) gives (3,0.5,0.5).
        Vector3 boxScale = new Vector3(size.x * scale.x, size.y * scale.y, size.z * scale.z) * 0.5f;
        return physicsService.OverlapBox(position, boxScale, results, rot, CheckedLayer);
    }
}

[RequireComponent(typeof(SphereCollider))]
public class SphereTrigger : MonoBehaviour, ITrigger
{
    [SerializeField]
    private EnumLayer[] _layers;

    private SphereCollider _collider;
    private int _checkedLayer;

    protected float radius
    {
        get
        {
            return _collider.radius;
        }
        set
        {
            _collider.radius = value;
        }
    }

    public int CheckedLayer
    {
        get
        {
            return _checkedLayer;
        }

        set
        {
            _checkedLayer = value;
        }
    }

    public void InitTrigger(Contexts contexts, GameEntity entity)
    {
        _collider = GetComponent<SphereCollider>();
        if (_layers.Length > 0)
        {
            foreach (var l in _layers)
            {
                _checkedLayer |= (1 << (byte)l);
            }
        }

        //磁吸半径初始化
        if (entity.isStar)
        {
            // Stars override the collider radius with the configured attraction radius, which
            // Overlap then uses.
            _collider.radius = contexts.game.worldConfig.value.starAdsorbRadius;
        }


        entity.AddRawTriggerData(new List<TriggerData>());
        entity.AddTriggerRecord(new Dictionary<int, TriggerData>());
        entity.AddTriggerEnter(new List<TriggerData>());
        entity.AddTriggerExit(new List<TriggerData>());
    }

    public int Overlap(Vector3 position, Vector3 scale, Quaternion rot, Collider[] results, IPhysicsService physicsService)
    {
        // Unlike the box version, scale and rotation are ignored and the raw collider radius is
        // used.
        return physicsService.OverlapSphere(position, radius, results, CheckedLayer);
    }
}

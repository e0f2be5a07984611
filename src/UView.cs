/*
 * MonoBehaviour that presents an entity and keeps its transform and layer in step with it.
 * InitView registers the view as the entity's destroyed, position, rotation and layer listener and
 * copies those values across; later changes arrive through the listener callbacks. On destruction
 * it re-enables item renderers, stops any flashing and recycles pooled child objects. StartFlash
 * and StopFlash switch all child renderers on and off in a 0.6-second cycle driven by a coroutine.
 */
using Entitas;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Debuger;
using ECS;
using EZObjectPools;

/// <summary>
/// 在游戏负责两方面一是视图的表现，二是逻辑实体信息的承载
/// </summary>
public class UView :MonoBehaviour, ECS.IView, IDestroyedListener, IPositionListener, IRotationListener, ILayerListener
{
    private GameObject _gameObject;
    private Transform _transform;
    private GameEntity _entity;
    /// <summary>
    /// Child renderers, collected on first access through Currenderer and cached; renderers added
    /// to children afterwards are not included.
    /// </summary>
    private Renderer[] _renderer;

    public int Id { get; set; }

    public bool Enabled
    {
        get
        {
            return _gameObject.activeSelf;
        }

        set
        {
            _gameObject.SetActive(value);
        }
    }

    public Vector3 Position
    {
        get
        {
            return _transform.position;
        }

        set
        {
            _transform.position = value;
        }
    }

    public Quaternion Rotation
    {
        get
        {
            return _transform.rotation;
        }

        set
        {
            _transform.rotation = value;
        }
    }

    public Vector3 Scale
    {
        get
        {
            return _transform.localScale;
        }

        set
        {
            _transform.localScale = value;
        }
    }

    public Transform Transform
    {
        get { return _transform; }
    }

    public EnumLayer Layer
    {
        get
        {
            // The enum value is used directly as the Unity layer index, in both directions.
            return (EnumLayer)_gameObject.layer;
        }
        set
        {
            _gameObject.layer = (int)value;
        }
    }
    private Renderer[] Currenderer
    {
        get
        {
            if (_renderer == null)
            {
                _renderer = GetComponentsInChildren<Renderer>();
            }
            return _renderer;
        }
    }

    // view 需要在组建之前加载
    public void InitView(Contexts contexts, GameEntity entity)
    {
        // The entity must already have id, layer, position and rotation. Their current values are
        // applied here, and later position, rotation and layer changes arrive through the listeners.
        entity.AddDestroyedListener(this);
        entity.AddPositionListener(this);
        entity.AddRotationListener(this);
        entity.AddLayerListener(this);

        _gameObject = this.gameObject;
        _transform = this.transform;
        _entity = entity;
        // Id is copied once; later id changes on the entity do not reach the view.
        this.Id = _entity.id.value;

        Layer = entity.layer.value;
        Position = entity.position.value;
        Rotation = entity.rotation.value;
    }

    #region IDestroyedListener implementation

    public void OnDestroyed(GameEntity entity)
    {
        // An item may be mid-flash with its renderers off, so they are switched back on before the
        // flash is stopped.
        if (entity.isItem) {
            SetRendererEnable(true);
        }

        StopFlash();

        // Inactive children are included, so hidden pooled objects are recycled as well.
        PooledObject[] pooled = GetComponentsInChildren<PooledObject>(true);
        if(pooled != null && pooled.Length >0)
        {
            for (int i = 0; i < pooled.Length; i++)
            {
                pooled[i].ReCycleGameObject();
            }
        }
    }

    #endregion

    #region IPositionListener implementation

    public void OnPosition(GameEntity entity, Vector3 value)
    {
        Position = value;
    }

    #endregion

    #region IRotationListener implementation

    public void OnRotation(GameEntity entity, Quaternion value)
    {
        Rotation = value;
    }

    #endregion

    #region ILayerListener implementation

    public void OnLayer(GameEntity entity, EnumLayer value)
    {
        Layer = value;
    }

    #endregion

    
    /// <summary>
    /// Handle of the running flash coroutine; it stays null until StartFlash first runs.
    /// </summary>
    Coroutine handle = null;
    /// <summary>
    /// 闪烁
    /// </summary>

    public void StartFlash()
    {
        // The previous coroutine is stopped first, so only one flash loop runs at a time.
        if (handle != null)
        {
            StopCoroutine(handle);
        }
        handle = StartCoroutine(StartObjFlash());
    }
    IEnumerator StartObjFlash()
    {
        float time = 0;
        while (true)
        {
            // Accumulates frame time; the loop never ends on its own and runs until StopFlash or a
            // new StartFlash stops it.
            time += Time.deltaTime;
            //间隔0.1秒闪烁
            SetRendererEnable(time % 0.6f > 0.1f);
            yield return 0;
        }
    }

    private void SetRendererEnable(bool isEnable)
    {
        if (Currenderer != null)
        {
            for (int i = 0; i < Currenderer.Length; i++)
            {
                Currenderer[i].enabled = isEnable;
            }
        }
    }

    public void StopFlash() {
        // Stopping leaves renderers in whatever state the last frame set; OnDestroyed re-enables
        // them only for items.
        if (handle != null)
        {
            StopCoroutine(handle);
        }
    }
}

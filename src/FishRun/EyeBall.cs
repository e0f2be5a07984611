/*
 * Declares the Dead flag and EyeBall, a UI view that follows its entity. Position events move its
 * RectTransform, and the destroyed event returns pooled children to their pools.
 */
using Entitas;
using UnityEngine;
using EZObjectPools;
using UnityEngine.Events;
using UnityEngine.UI;

namespace FishRun
{
    [Game]
    public class DeadComponent : IComponent { }

    public class EyeBall : MonoBehaviour, IPositionListener, IDestroyedListener
    {
        GameEntity _entity;
        RectTransform _transform;
        public void InitEyeBall(Contexts contexts, GameEntity entity)
        {
            entity.AddDestroyedListener(this);
            entity.AddPositionListener(this);
            _entity = entity;
            // OnPosition relies on this cast, so InitEyeBall must run before the first position
            // event; on a non-UI object the cast yields null.
            _transform = transform as RectTransform;
        }

        public void OnDestroyed(GameEntity entity)
        {
            // Passing true also collects pooled objects under inactive children.
            var _list = GetComponentsInChildren<PooledObject>(true);
            if (_list != null && _list.Length > 0)
            {
                for (int i = 0; i < _list.Length; i++)
                {
                    _list[i].ReCycleGameObject();
                }
            }
        }

        public void OnPosition(GameEntity entity, Vector3 value)
        {
            _transform.anchoredPosition3D = value;
        }

        public void SetEnable(bool isEnable)
        {
            gameObject.SetActive(isEnable);
        }
    }
}

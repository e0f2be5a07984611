// Replacement for the EZObjectPools package: copies of a template that go back to the pool they came from.
using System.Collections.Generic;
using UnityEngine;

namespace EZObjectPools
{
    /// <summary>
    /// Copies of one template. A recycled copy waits inactive, under the pool's parent when it has
    /// one, until Get hands it out again.
    /// </summary>
    public class ObjectPool
    {
        private readonly GameObject _template;
        private readonly Transform _parent;
        private readonly List<GameObject> _copies = new List<GameObject>();
        private readonly Stack<GameObject> _free = new Stack<GameObject>();

        public ObjectPool(GameObject template, Transform parent)
        {
            _template = template;
            _parent = parent;
        }

        /// <summary>
        /// An active copy: a waiting one, or a new one when none is left. Copies destroyed while
        /// waiting are skipped.
        /// </summary>
        public GameObject Get()
        {
            while (_free.Count > 0)
            {
                GameObject copy = _free.Pop();
                if (copy != null)
                {
                    copy.SetActive(true);
                    return copy;
                }
            }
            GameObject obj = Object.Instantiate(_template);
            obj.AddComponent<PooledObject>().Pool = this;
            _copies.Add(obj);
            return obj;
        }

        public void Recycle(GameObject copy)
        {
            if (_free.Contains(copy))
            {
                return;
            }
            copy.SetActive(false);
            if (_parent != null)
            {
                copy.transform.SetParent(_parent, false);
            }
            _free.Push(copy);
        }

        /// <summary>
        /// Destroys every copy, handed out or waiting.
        /// </summary>
        public void Clear()
        {
            foreach (GameObject copy in _copies)
            {
                if (copy != null)
                {
                    Object.Destroy(copy);
                }
            }
            _copies.Clear();
            _free.Clear();
        }
    }

    /// <summary>
    /// Carried by every copy a pool makes.
    /// </summary>
    public class PooledObject : MonoBehaviour
    {
        public ObjectPool Pool;

        public void ReCycleGameObject()
        {
            Pool.Recycle(gameObject);
        }
    }
}

using UnityEngine;

namespace Framework.Utils
{
    public static class ObjectUtil
    {
        /// <summary>
        /// Puts child under parent at the parent's origin, keeping the child's local rotation and
        /// scale.
        /// </summary>
        public static void Attach(Transform child, Transform parent)
        {
            child.SetParent(parent, false);
            child.localPosition = Vector3.zero;
        }
    }
}

using UnityEngine;

namespace Framework.Utils
{
    /// <summary>
    /// Finds objects by name under a root, the root and inactive objects included; the first match in depth-first order.
    /// </summary>
    public class GObjectFindTool
    {
        private GameObject _root;

        public static GObjectFindTool Create(GameObject root)
        {
            return new GObjectFindTool { _root = root };
        }

        public GameObject GetObject(string name)
        {
            Transform found = Find(_root.transform, name);
            return found == null ? null : found.gameObject;
        }

        public T GetComponent<T>(string name) where T : Component
        {
            GameObject go = GetObject(name);
            return go == null ? null : go.GetComponent<T>();
        }

        private static Transform Find(Transform t, string name)
        {
            if (t.name == name)
            {
                return t;
            }
            for (int i = 0; i < t.childCount; i++)
            {
                Transform found = Find(t.GetChild(i), name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}

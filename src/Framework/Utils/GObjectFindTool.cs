using System.Linq;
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
            Transform found = _root.GetComponentsInChildren<Transform>(true).FirstOrDefault(t => t.name == name);
            return found == null ? null : found.gameObject;
        }

        public T GetComponent<T>(string name) where T : Component
        {
            GameObject go = GetObject(name);
            return go == null ? null : go.GetComponent<T>();
        }
    }
}

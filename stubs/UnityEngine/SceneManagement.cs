// Stand-in for Unity: scenes are Assets/Scenes/<name>.json; a load replaces every object but the DontDestroyOnLoad ones.
using System.Collections.Generic;
using System.IO;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name) { this.name = name; }

        public string name { get; }
    }

    public static class SceneManager
    {
        private static Scene active;
        internal static readonly List<(string, AsyncOperation)> pending = new List<(string, AsyncOperation)>();

        public static event UnityAction<Scene, Scene> activeSceneChanged;

        public static Scene GetActiveScene() { return active; }

        /// <summary>
        /// Only queues the load and does not check the name, whereas Unity returns null and logs an
        /// error for a scene it cannot load.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation op = new AsyncOperation();
            pending.Add((sceneName, op));
            return op;
        }

        internal static void LoadPending()
        {
            while (pending.Count > 0)
            {
                (string name, AsyncOperation op) = pending[0];
                pending.RemoveAt(0);
                Load(name);
                op.isDone = true;
            }
        }

        internal static void Load(string sceneName)
        {
            foreach (Transform root in Engine.roots.ToArray())
                if (root.gameObject.scene != Engine.DontDestroyScene)
                    Engine.DestroyNow(root.gameObject);
            Scene old = active;
            active = new Scene(sceneName);
            Engine.GoLive(Assets.Build(Path.Combine(StandInPlayer.ProjectRoot, "Assets", "Scenes", sceneName + ".json")), sceneName);
            activeSceneChanged?.Invoke(old, active);
        }
    }
}

/*
 * ModelComponent holds a GameObject, and ModelNameComponent holds the path that ModelSystem loads.
 */
using UnityEngine;

namespace FishRun {
    public class ModelComponent : Entitas.IComponent {
        public GameObject value;
    }

    public class ModelNameComponent : Entitas.IComponent {
        public string value;
    }
}

/*
 * Declares a scene view contract with transform state, a layer, an id and an entity-bound
 * initialization hook.
 */
using UnityEngine;

namespace ECS {
    public interface IView
    {
        bool Enabled { get; set; }
        int Id { get; set; }
        Vector3 Position { get; set; }
        Quaternion Rotation { get; set; }
        Vector3 Scale { get; set; }
        EnumLayer Layer { get; set; }
        Transform Transform { get; }
        void InitView(Contexts contexts, GameEntity entity);
    }
}

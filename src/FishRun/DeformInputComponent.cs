/*
 * Declares two game components: a DeformInput value and the GameObject of a deform area, whose
 * LineRenderer CanDeformSystem draws.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace FishRun
{
    /// <summary>
    /// 退化输入
    /// </summary>
    [Game]
    public class DeformInputComponent : IComponent
    {
        public DeformInput value;
    }

    /// <summary>
    /// 退化区域
    /// </summary>
    [Game]
    public class DeformAreaComponent : IComponent
    {
        public UnityEngine.GameObject value;
    }
}

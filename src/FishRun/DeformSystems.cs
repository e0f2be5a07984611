/*
 * Bundles the four deform systems into one feature that runs them in the order added, so
 * DeformEndSystem applies attribute changes first.
 */
namespace FishRun
{
    /// <summary>
    /// 变身系统集合
    /// </summary>
    public class DeformSystems : Feature
    {
        public DeformSystems(Contexts contexts, Services services)
        {
            //变身结束,变身的功能性逻辑
            Add(new DeformEndSystem(contexts,services));
            //变身,移动区域变化表现逻辑
            Add(new CanDeformSystem(contexts));
            //转换灵魂效果系统
            Add(new ChangeSoulSystem(contexts));
            //变身效果系统
            Add(new DeformEffectSystem(contexts));
        }
    }
}

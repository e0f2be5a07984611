#pragma warning disable CS0618

namespace FishRun
{
    /// <summary>
    /// Holds the entity's animator.
    /// </summary>
    [Game]
    public class AnimatorComponent : Entitas.IComponent
    {
        public IAnimator value;
    }
}

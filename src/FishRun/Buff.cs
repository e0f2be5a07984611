/*
 * Flag and data components for buff states; the bite systems check Glitch and God, and buff
 * entities carry a BuffType and an int Source.
 */
using Entitas;

namespace FishRun
{
    [Game]
    public class GlitchComponent : IComponent
    {
    }

    [Game]
    public class GodComponent : IComponent
    {
    }

    [Game]
    public class GodTempEffectComponent : IComponent
    {
    }

    [Game]
    public class NightVisionComponent : IComponent
    {
    }

    [Game]
    public class StunComponent : IComponent
    {
    }

    [Game]
    public class BuffTypeComponent : IComponent
    {
        public BuffType value;
    }

    [Game]
    public class SourceComponent : IComponent
    {
        public int value;
    }
}

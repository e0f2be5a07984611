/*
 * Flag component; BiteSystem.Bite returns early for targets that carry it.
 */
using Entitas;

namespace FishRun
{
    [Game]
    public class BiteImmunityComponent : IComponent
    {
    }
}

/*
 * Buff marks the buff entities the buff systems watch; the container maps each BuffType to one
 * entity, so there is one per type.
 */
using System.Collections.Generic;

using Entitas;

using UnityEngine;

namespace FishRun
{
    [Game]
    public class BuffComponent : IComponent
    {
    }

    [Game]
    public class BuffContainerComponent : IComponent
    {
        public Dictionary<BuffType, GameEntity> value;
    }
}

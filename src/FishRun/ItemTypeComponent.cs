/*
 * Game component storing which ItemEnumType an item entity has.
 */
using UnityEngine;
using Entitas;

namespace FishRun
{
    [Game]
    public class ItemTypeComponent : IComponent
    {
        public ItemEnumType value;
    }
}

/*
 * Unique status value holding whole elapsed battle seconds, advanced by TimeSystem.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace FishRun
{
    [Status, Unique]
    public class BattleTimeInSecondComponent :IComponent
    {
        public int  value;
    }
}

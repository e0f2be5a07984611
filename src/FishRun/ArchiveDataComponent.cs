/*
 * Statistic component that maps each statistic category to an integer count.
 */
using Entitas;
using AutoGen;
using System.Collections.Generic;

namespace FishRun
{
    [Statistic]
    public class ArchiveDataComponent : IComponent
    {
        public Dictionary<StatistiCategory, int> value;
    }
}

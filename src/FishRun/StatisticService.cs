/*
 * Keeps per-player counters in the statistic context: one entity per player id, holding a
 * dictionary from category to count, created on the first write. A buff pickup is first mapped to
 * a category through its buff config before it is counted. GetArchiveCount reads a counter without
 * creating anything.
 */
using System.Collections.Generic;
using AutoGen;

namespace FishRun
{
    public class StatisticService : Service
    {
        public StatisticService(Contexts contexts) : base(contexts)
        {
        }

        private StatisticEntity CreateStatisticEntity(int id)
        {
            var et = Contexts.sharedInstance.statistic.CreateEntity();
            et.AddPlayerId(id);
            et.AddArchiveData(new Dictionary<StatistiCategory, int>());
            return et;
        }

        public void ArchiveData(int playerId, int getItemBuffId)
        {
            // -1 is a sentinel meaning no category; it remains for buff types that have no
            // statistic.
            StatistiCategory category = (StatistiCategory)(-1);
            var buffConfig = Singleton<ConfigManager>.Instance.GetBuffConfigById(getItemBuffId);
            if (buffConfig == null)
            {
                return;
            }

            bool record = true;
            // Only Giant, Deform, Glitch and ChangeSoul map to a category. The other listed types
            // keep the sentinel and return below, and values outside the listed ones set record to
            // false. Either way, nothing is counted.
            switch ((BuffType)buffConfig.BuffType)
            {
                case BuffType.None:
                    break;
                case BuffType.Stun:
                    break;
                case BuffType.Slow:
                    break;
                case BuffType.Giant:
                    category = StatistiCategory.GetGiant;
                    break;
                case BuffType.Accelerate:
                    break;
                case BuffType.Deform:
                    category = StatistiCategory.GetDeform;
                    break;
                case BuffType.NightVision:
                    break;
                case BuffType.Glitch:
                    category = StatistiCategory.GetGlitch;
                    break;
                case BuffType.Deforming:
                    break;
                case BuffType.ChangeSoul:
                    category = StatistiCategory.GetXiuMian;
                    break;
                case BuffType.BiteImmunity:
                    break;
                case BuffType.Max:
                    break;
                default:
                    record = false;
                    break;
            }

            if (record)
            {
                if (category == (StatistiCategory) (-1))
                {
                    return;
                }
                ArchiveData(playerId, category);
            }
        }

        /// <summary>
        /// Adds count to the player's counter for category, creating the player's entity on first
        /// use. An existing count of 2 with the default count of 1 becomes 3, and a missing key
        /// starts at count.
        /// </summary>
        public void ArchiveData(int playerId, StatistiCategory category, int count = 1)
        {
            var et = _contexts.statistic.GetEntityWithPlayerId(playerId);
            if (et == null)
            {
                et = CreateStatisticEntity(playerId);
            }

            int c = count;

            var archiveData = et.archiveData.value;
            if (archiveData.ContainsKey(category))
            {
                c = archiveData[category];
                c += count;
            }
            
            archiveData[category] = c;
        }

        /// <summary>
        /// Read-only: an unknown player or category yields 0 without creating an entity.
        /// </summary>
        public int GetArchiveCount(int playerId, StatistiCategory category)
        {
            var et = _contexts.statistic.GetEntityWithPlayerId(playerId);
            if (et == null)
            {
                return 0;
            }

            int c = 0;

            var archiveData = et.archiveData.value;
            if (archiveData.ContainsKey(category))
            {
                c = archiveData[category];
            }

            return c;
        }
    }
}

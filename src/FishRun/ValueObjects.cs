/*
 * Plain field-only data carriers with no logic. They cover battle events (mana, alive state,
 * buffs, day status and score changes), an end-of-battle summary row, and the paragraph and
 * ranking views that UserProxy fills.
 */
using UnityEngine;
using UnityEngine.UI;
using PureMVC.Interfaces;
using Framework;
using FishRun.Modules;
using AutoGen;
using Framework.Asset;
using Config;

namespace FishRun
{
    public class ManaChangeVO
    {
        public int playerId;
        public int mana;
        public int diff;
    }

    public class PlayerAliveVO
    {
        public int playerId;
        public bool isAlive;
    }

    public class PlayerBuffVO
    {
        public int playerId;
        public int buffId;
        public bool isShow;
        public float cdTime;
    }

    public class DayStatusVO
    {
        public float time;
        public DayStatus status;
    }

    public class ScoreChangeVO
    {
        public int id;
        public int changed;
        public int score;
    }

    public class BattleEndInfoVO
    {
        public int rank;
        public int score;
        public string name;
        public int killCount;
        public int awardScore;
        public bool isLocal;
    }
    /// <summary>
    /// Filled by UserProxy.GetParagraphVo. Min and max bound the current star's score range, and
    /// activeStarCount runs from 0 to starMaxCount.
    /// </summary>
    public class ParagraphVo
    {
        public PlayerParagraphConfig config;
        public int min;
        public int max;
        public int score;
        public int activeStarCount;
        public int starMaxCount;
    }

    /// <summary>
    /// Built by UserProxy from server rank data or as the local fallback, where rank is -1.
    /// </summary>
    public class RankVo
    {
        public int userId;
        public int rank;
        public int score;
        public string name;
        public bool isLocal;
    }
    
}

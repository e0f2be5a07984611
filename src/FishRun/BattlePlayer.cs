/*
 * Holds one battle participant: a battle id, the backing player data, master/local/AI flags, a
 * level, and a score and rank that are set from outside. It also has two derived values. Kill
 * count is read from the statistic service on every access. The paragraph award score is looked up
 * from the world config list by the current rank, so Rank must be assigned first, which
 * BattleProxy.SortScore does.
 */
using System.Collections.Generic;
using UnityEngine;
using Config;
using AutoGen;
using Entitas;

namespace FishRun
{
    public class BattlePlayer
    {
        /// <summary>
        /// Keys this player in BattleProxy's dictionary; it is separate from UserId, which comes
        /// from the player data.
        /// </summary>
        private int _id;
        private PlayerData _data;
        private bool _isMaster;
        private bool _isLocal;
        private bool _isPlayerAI;
        private int _playerAIId;
        private int _score;
        private int _rank;

        private List<int> _paragraphAwardScores;  //排名积分表

        public BattlePlayer(int id, PlayerData playerData, bool isMaster = false, bool isLocal = false, int AIConfigId = -1)
        {
            _id = id;
            _data = playerData;
            _isMaster = isMaster;
            _isLocal = isLocal;
            // The AI id is stored as given even when no config matches it, so PlayerAIId can be -1
            // or an unknown id while IsPlayerAI is false.
            _playerAIId = AIConfigId;

            // A player counts as AI only if the config manager finds an AI config for the id;
            // BattleProxy passes -1 for room players and 1 for filler AI players.
            if (Singleton<ConfigManager>.Instance.GetPlayerAIConfigByID(AIConfigId) == null)
            {
                _isPlayerAI = false;
            }
            else
            {
                _isPlayerAI = true;
            }
            // Every player starts at level 1; BattleProxy.CreatePlayer overrides it after
            // construction.
            Level = 1;
        }

        public int Id
        {
            get { return _id; }
        }

        public string PlayerName { get { return _data.PlayerName; } }

        public bool IsMaster
        {
            get { return _isMaster; }
        }
        public bool IsLocal
        {
            get { return _isLocal; }
        }
        public bool IsPlayerAI
        {
            get { return _isPlayerAI; }
        }
        public int PlayerAIId
        {
            get { return _playerAIId; }
        }

        public int Level{ get;set;}

        public int Score { get { return _score; } set { _score = value; } }

        public int Rank { get { return _rank; } set { _rank = value; } }

        public int KillCount
        {
            get
            {
                return Singleton<Services>.Instance.StatisticService.GetArchiveCount(Id,StatistiCategory.BiteKill);
            }
        }

        public int ParagraphAwardScore
        {
            get
            {
                // The list is fetched on first use and cached, so a later change to the world
                // config is not seen by this player.
                if (_paragraphAwardScores == null)
                {
                    _paragraphAwardScores = Contexts.sharedInstance.game.worldConfig.value.ParagraphAwardScore;
                }
                if (_paragraphAwardScores == null) return 0;
                // A rank outside 1..Count gets the last entry; for example, rank 9 with 8 entries
                // uses _paragraphAwardScores[7]. An empty list would throw here.
                if (Rank > _paragraphAwardScores.Count || Rank < 1)
                { return _paragraphAwardScores[_paragraphAwardScores.Count - 1]; }
                else
                {
                    // Rank is 1-based, so rank 1 reads index 0.
                    return _paragraphAwardScores[Rank - 1];
                }
            }
        }

        public int UserId
        {
            get { return _data.UserId; }
        }
    }

}

/*
 * Builds and owns the roster of battle players for one match. SetData reads the room's player list
 * from RoomProxy and turns each entry into a BattlePlayer with ids 1, 2, 3 and so on, marking the
 * one whose user id matches UserProxy as local. Outside the newbie process it pads the roster with
 * generated AI players up to GameConsts.PlayerCount, ranks everyone, and then clears the room.
 * Players are kept both in a dictionary by battle id for lookup and in a list that SortScore
 * reorders by score to assign ranks. CreatePlayer adds to both and hands the player to the creator
 * service.
 */
using PureMVC.Patterns;
using AutoGen;
using System.Collections.Generic;
using System;
using EntitasStudio;

namespace FishRun
{
    public class BattleProxy : Proxy
    {
        public new const string NAME = "BattleProxy";

        /// <summary>
        /// Cached on first access through the property below.
        /// </summary>
        private UserProxy _userProxy;
        private UserProxy userProxy
        {
            get
            {
                if(_userProxy == null)
                {
                    _userProxy = AppFacade.RetrieveProxy<UserProxy>();
                }
                return _userProxy;
            }
        }


        private Dictionary<int, BattlePlayer> _allPlayer;   //    playerId  
        /// <summary>
        /// Same players as _allPlayer, reordered by SortScore so that list position matches rank.
        /// </summary>
        private List<BattlePlayer> playerList;              

        /// <summary>
        /// Battle id of the local player; it stays 0 if no room entry matches the user id.
        /// </summary>
        private int _localPlayerId;

        public BattleProxy() :base(NAME)
        {

        }

        #region //=============基本操作===========//
        public void SetData()
        {
            // Runs only once per proxy: a second call finds the dictionary already built and does
            // nothing. This matters because the room is cleared at the end of the first call.
            if (_allPlayer == null)
            {
                _allPlayer = new Dictionary<int, BattlePlayer>();
                playerList = new List<BattlePlayer>();
                RoomProxy roomProxy = AppFacade.RetrieveProxy<RoomProxy>();
                // Battle ids are 1-based positions: room players take 1..n in room order, and AI
                // players continue from n+1.
                int index = 1;
                List<RoomPlayerData> roomPlayers = roomProxy.GetPlayerList();

                for (int i = 0; i < roomPlayers.Count;i++)
                {
                    bool localPlayer = false;
                    if(userProxy.UserId == roomPlayers[i].UserId)
                    {
                        _localPlayerId = index;
                        localPlayer = true;
                    }
                    BattlePlayer newPlayer = new BattlePlayer(index, roomPlayers[i].PlayerData, roomPlayers[i].IsMaster,localPlayer, -1);
                    _allPlayer.Add(newPlayer.Id, newPlayer);
                    this.playerList.Add(newPlayer);
                    index = index + 1;
                }

                if (Singleton<NewBieController>.Instance.IsInNewbieProcess() == false)
                {
                    // Pads the roster with AI players. For example, with 2 room players and a
                    // PlayerCount of 8, i runs from 2 to 7 and adds six AI players with ids 3 to
                    // 8.
                    for (int i = roomPlayers.Count; i < GameConsts.PlayerCount; i++)
                    {
                        // Generated user ids count down from 10000 by the loop index, for example
                        // 9998 for i = 2. Each AI player gets a random name because no name is
                        // passed.
                        PlayerData pData = DataFactory.CreatePlayer(10000 - i);
                        BattlePlayer aiPlayer = new BattlePlayer(index++, pData, false, false, 1);
                        _allPlayer.Add(aiPlayer.Id, aiPlayer);
                        this.playerList.Add(aiPlayer);
                    }
                }

                // Ranks are assigned here, so every player has a Rank before any
                // ParagraphAwardScore read.
                SortScore();

                // The room data is emptied once the battle roster has been built from it.
                roomProxy.Clear();
            }
        }

        /// <summary>
        /// Adds a player mid-battle. SetData must have run first so that both collections exist.
        /// The caller supplies the id, and it must not already be present, since Dictionary.Add
        /// throws on a duplicate key. No re-ranking happens here.
        /// </summary>
        public GameEntity CreatePlayer(int level, UnityEngine.Vector3 pos, int key,int id,int AIconfig, string name = null)
        {
            PlayerData playerData = DataFactory.CreatePlayer(key, name);

            BattlePlayer newPlayer = new BattlePlayer(id, playerData, false, false, AIconfig);
            newPlayer.Level = level;
            _allPlayer.Add(newPlayer.Id, newPlayer);
            this.playerList.Add(newPlayer);

            return Singleton<Services>.Instance.CreatorService.CreatePlayer(newPlayer, pos);
            
        }

        public Dictionary<int, BattlePlayer> AllPlayer { get { return _allPlayer; } }
        public List<BattlePlayer> SortPlayers { get { return playerList; } }

        public int LocalPlayerId { get { return _localPlayerId; } }

        public BattlePlayer GetPlayer(int id)
        {
            BattlePlayer player = null;
            AllPlayer.TryGetValue(id, out player);
            return player;
        }

        public BattlePlayer GetLocalPlayer()
        {
            return GetPlayer(_localPlayerId);
        }
        /// <summary>
        /// Returns the first master found in dictionary enumeration order, or null if there is
        /// none.
        /// </summary>
        public BattlePlayer GetHomePlayer()
        {
            foreach (BattlePlayer battlePlayer in  AllPlayer.Values)
            {
                if(battlePlayer.IsMaster)
                {
                    return battlePlayer;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first non-master player in dictionary enumeration order, which may be a room
        /// player or an AI filler, or null if there is none.
        /// </summary>
        public BattlePlayer GetAwayPlayer()
        {
            foreach (BattlePlayer battlePlayer in AllPlayer.Values)
            {
                if (battlePlayer.IsMaster == false)
                {
                    return battlePlayer;
                }
            }
            return null;
        }

        /// <summary>
        /// Unknown ids are ignored. Ranks are not updated, so call SortScore afterwards.
        /// </summary>
        public void SetScore(int playerId, int value)
        {
            BattlePlayer battlePlayer = GetPlayer(playerId);
            if(battlePlayer != null)
            {
                battlePlayer.Score = value;
            }
        }

        #endregion

        #region//  排序相关

        //排位积分
        public void SortScore()
        {
            // An empty list is left alone; a single player skips the sort but still gets rank 1.
            if (playerList.Count > 0)
            {
                if(playerList.Count > 1)
                {
                    playerList.Sort(Sort);
                }
                for (int i = 0; i < playerList.Count; i++)
                {
                    playerList[i].Rank = i + 1;
                }
            }
        }

        /// <summary>
        /// Orders by score descending and then by id ascending on ties, so equal scores rank the
        /// lower id first. Example: A (id 2, 50), B (id 1, 50) and C (id 3, 70) sort to C, B, A
        /// with ranks 1, 2, 3.
        /// </summary>
        private int Sort(BattlePlayer player1, BattlePlayer player2)
        {
            if(player2.Score > player1.Score)
            {
                return 1;
            }
            else if(player2.Score < player1.Score)
            {
                return -1;
            }
            else
            {
                if(player2.Id < player1.Id)
                {
                    return 1;
                }
                else if(player2.Id > player1.Id)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }
        #endregion

    }
}

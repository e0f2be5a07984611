/*
 * Holds the current room data for the local user. In local play mode the constructor seeds it with
 * a one-player room from DataFactory; otherwise handlers fill it through SetRoomData. Reads go
 * through roomData, which fills in missing PlayerData on each player before returning. Clear
 * empties the room and drops the data once BattleProxy has built its roster from it.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using AutoGen;
using UnityEngine;


namespace FishRun
{
	public class RoomProxy : Proxy 
	{
        public new const string NAME = "RoomProxy";

        private UserProxy _userProxy;
        private List<RoomPlayerData> matchData;
        private MatchType matchType;
        private bool selfIsMatch;

        public RoomProxy() : base(NAME)
        {
            // In local mode, DataFactory.CreateRoom reads UserProxy, so UserProxy must already be
            // registered.
            if(GameApp.Instance.playMode == PlayMode.LOCAL)
            {
                m_data = DataFactory.CreateRoom();
            }
        }

        /// <summary>
        /// Each access walks the player list and creates default PlayerData, with a random name,
        /// for any player that lacks it. The result is written back into the room data, so a
        /// generated name is fixed after the first read.
        /// </summary>
        private RoomData roomData
        {
            get
            {
                var data = Data as RoomData;
                if (data != null && data.PlayerList != null)
                {
                    foreach (var player in data.PlayerList)
                    {
                        if (player.PlayerData == null)
                        {
                            player.PlayerData = DataFactory.CreatePlayer(player.UserId);
                        }
                    }
                }
                return data;
            }
        }

        private UserProxy userProxy
        {
            get
            {
                if (_userProxy == null)
                {
                    _userProxy = AppFacade.RetrieveProxy<UserProxy>();
                }
                return _userProxy;
            }
        }

        public int RoomId { get { return roomData.RoomId; } }
        public int RoomSize { get { return roomData.RoomSize; } }
        public MatchType MatchT { get { return matchType; } set { matchType = value; } }
        public bool SelfIsMatch { get { return selfIsMatch; } }

        #region //===================基本操作======================//
        public void SetRoomData(RoomData data)
        {
            // A null room is still stored; the only difference is the log message.
            if (data == null || data.PlayerList == null)
            {
                Debug.Log("RoomData is null");
            }
            else
            {
                Debug.Log("roomData playerCount:" + data.PlayerList.Count);
            }
            m_data = data;
        }

        public void FilterMatchData(RoomData data)
        {
            // Checks the room held before the new data is stored: no previous room means a plain
            // match, and an existing room means an in-room match.
            if(roomData == null || roomData.PlayerList == null)
            {
                matchType = MatchType.Match;
            }
            else
            {
                matchType = MatchType.InRoom;
            }
            SetRoomData(data);
        }

        public RoomPlayerData GetLocalPlayer()
        {
            return GetPlayerDataById(userProxy.UserId);
        }

        /// <summary>
        /// False when the local user is not in the room.
        /// </summary>
        public bool isMaster()
        { 
            if(GetLocalPlayer() == null)
            {
                return false;
            }
            return GetLocalPlayer().IsMaster;
        }

        /// <summary>
        /// True when the local user's id appears in the current room.
        /// </summary>
        public bool inRoom
        {
            get { return GetLocalPlayer() != null; }
        }

        public RoomPlayerData GetPlayerDataById(int id)
        {
            if (roomData == null || roomData.PlayerList == null)
            {
                return null;
            }
            foreach (var info in roomData.PlayerList)
            {
                if (info.UserId == id)
                {
                    return info;
                }
            }
            return null;
        }

        public List<RoomPlayerData> GetPlayerList()
        {
            return roomData.PlayerList;
        }

        public void Clear()
        {
            // The list is emptied and the ids set to -1 before the data reference is dropped, so
            // any other holder of the same RoomData sees an empty room.
            roomData.PlayerList.Clear();
            roomData.RoomId = -1;
            roomData.RoomSize = -1;

            Data = null;

        }

        public void RemoveMatchPlayer()
        {
            for (int i = 0; i < matchData.Count; i++)
            {
                roomData.PlayerList.Remove(matchData[i]);
            }
            matchData.Clear();
        }
        #endregion
    }
}

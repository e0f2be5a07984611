/*
 * Static helpers that build default data objects. They create a player with a fixed starting card
 * list and a given or random name, a room whose only player is the current user as master, and a
 * user with id 1. Random names are drawn from the config manager's AI name list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AutoGen;
using FishRun.Modules;

namespace FishRun
{
	public static class DataFactory 
	{
        public static PlayerData CreatePlayer(int userId, string Name = null)
        {
            PlayerData data = new PlayerData()
            {
                UserId = userId,
                PlayerName = string.IsNullOrEmpty(Name) ? GetRandomName() : Name,
                CardList = new List<int>()
                    {
                        (int)CardType.CT_Speed,
                        (int)CardType.CT_Shield,
                        (int)CardType.CT_GetedBuffID1,
                        (int)CardType.CT_GetedBuffID2,
                        (int)CardType.CT_GetedBuffID3,
                        (int)CardType.CT_GetedBuffID4
                    }
            };

            return data;
        }

		public static RoomData CreateRoom(string newbiePlayerName = null) 
		{
            RoomData data = new RoomData()
            {
                PlayerList = new List<RoomPlayerData>() { new RoomPlayerData(){ IsMaster = true}}
            };

            var playerDataProxy = AppFacade.RetrieveProxy<UserProxy>();
            data.PlayerList[0].UserId = playerDataProxy.UserId;

            if(string.IsNullOrEmpty(newbiePlayerName) == false)
            {
                var player = data.PlayerList[0];
                // If the player has no data yet, data is created with the newbie name; otherwise
                // only the existing name is replaced.
                if(player.PlayerData == null)
                {
                    player.PlayerData = CreatePlayer(playerDataProxy.UserId, newbiePlayerName);
                }
                else
                {
                    player.PlayerData.PlayerName = newbiePlayerName;
                }
            }

			return data;
		}
		
		public static UserData CreateUser()
		{
            return new UserData(){UserId =1};
		}

        public static string GetRandomName()
        {
            var names = Singleton<ConfigManager>.Instance.GetAINames();
            int index = RandomHelper.Range(0, names.Count);

            return names[index];
        }
    }
}

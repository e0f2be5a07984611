/*
 * Keeps the latest room list received for the lobby and announces each replacement with a
 * Room.UpdateRoomList notification.
 */
using System;
using System.Collections.Generic;
using PureMVC.Patterns;
using AutoGen;
using UnityEngine;
using System.Linq;

namespace FishRun
{
    public class LobbyProxy : Proxy
    {
        public new const string NAME = "LobbyProxy";

        private List<RoomData> _roomList;

        public LobbyProxy() : base(NAME)
        {
        }

        public List<RoomData> RoomList
        {
            get { return _roomList; }
        }

		public void UpdateRoomList(List<RoomData> roomList)
        {
            Debug.Log("room list count  " + roomList.Count);
            // The list is replaced as a whole, not merged; RoomList is null until the first
            // update.
            _roomList = roomList;
            SendNotification("Room.UpdateRoomList");
        }

    }
}

/*
 * Mediates the lobby list. Creating it initialises LobbyUI, binds the create and list buttons, and
 * requests the room list at once. Room.UpdateRoomList rebuilds the list from LobbyProxy, and each
 * row calls back with its room ID to send a join request. Room.JoinRoomSuccess opens the room
 * view, and removal returns all rows to the UI's pool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AutoGen;
using FishRun;
using Framework.Network;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Framework.MVVMFrame;
using UnityEngine.EventSystems;

namespace FishRun
{
    public class LobbyMediator : Mediator
    {
        public new const string NAME = "LobbyMediator";

        LobbyUI _ui;

        public LobbyMediator(UIBase viewComponent) : base(NAME, viewComponent)
        {
            _ui = (LobbyUI)viewComponent;
            _ui.InitUI();
            _ui.BindButtons(this, new string[] { "ButtonCreateRoom", "ButtonGetRoomList" }, "OnClick");
            // Calls the handler directly, with no pointer data, to send the first room-list
            // request.
            OnClickButtonGetRoomList(null);
        }

        void OnClickButtonCreateRoom(PointerEventData e)
        {
            var data = new CSCreateRoom();
            NetworkManager.Instance.SendMsgToServer(data);
        }
        void OnClickButtonGetRoomList(PointerEventData e)
        {
            var data = new CSGetRoomList();
            NetworkManager.Instance.SendMsgToServer(data);
        }

        public override IList<string> ListNotificationInterests()
        {
            var list = new List<string>();
            list.Add("Room.UpdateRoomList");
            list.Add("Room.JoinRoomSuccess");
            return list;
        }

        public override void HandleNotification(INotification notification)
        {
            if(notification.Name == "Room.UpdateRoomList")
            {
                RefreshList();
            }
            else if (notification.Name == "Room.JoinRoomSuccess")
            {
                UIManager.Show<RoomUI, RoomMediator>(UILayer.BASE_LAYER,true);
            }
        }

        void RefreshList()
        {
            LobbyProxy lobbyProxy = AppFacade.RetrieveProxy<LobbyProxy>();

            List<RoomData> roomDataList = lobbyProxy.RoomList;
            // OnClickRoom is handed to every row, so a click on any row becomes a CSJoinRoom
            // carrying that row's room ID.
            _ui.UpdateRoomList(roomDataList, OnClickRoom);
        }

        void OnClickRoom(int roomID)
        {
            var data = new CSJoinRoom();
            data.Id = roomID;
            NetworkManager.Instance.SendMsgToServer(data);
        }

        public override void OnRemove()
        {
            _ui.ClearRoomList();
        }
    }
}

/*
 * One entry in a room list: SetData stores the room and a callback and shows the room id, and the
 * join button passes that id to the callback.
 */
using UnityEngine.UI;
using Config;
using PureMVC.Interfaces;
using AutoGen;
using Framework.Network;
using System;

namespace FishRun
{
    public class RoomListItem : UIBase
    {
        public new const string RESOURCE_NAME = "RoomListItem";

        private Text roomIDText;

        private Button JoinBtn;

        private RoomData roomData;

        private Action<int> callback;

        public RoomData data
        {
            get
            {
                return roomData;
            }
        }

        public override void InitUI()
        {
            roomIDText = GetCom<Text>("RoomID");

            JoinBtn = GetCom<Button>("JoinBtn");
            if (JoinBtn)
            {
                // Each InitUI call adds one more listener, so a second call would make a single
                // click invoke the callback twice.
                JoinBtn.onClick.AddListener(OnClickJoinBtn);
            }
        }

        public void SetData(RoomData data, Action<int> callback)
        {
            roomData = data;
            this.callback = callback;

            roomIDText.text = roomData.RoomId.ToString();
        }

        public void OnClickJoinBtn()
        {
            // Clicks before SetData has supplied a room and a callback do nothing.
            if (callback != null && roomData != null)
            {
                callback(roomData.RoomId);
            }
        }
    }
}

/*
 * Runs the search-room panel: it reads a room ID typed into the input field, asks the server to
 * join that room, and reacts to the server's answer. The constructor initializes the view, binds
 * the Back and OK buttons, and registers an end-edit callback that keeps roomId current.
 * OnClickOKBtn sends the join request only for a positive ID. HandleNotification then moves to
 * RoomScene on success, or closes the panel and shows an alert on failure. OnRemove detaches the
 * input callback and resets roomId, so a reopened panel starts empty.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine.EventSystems;
using AutoGen;
using Framework.Network;
using System.Collections.Generic;

namespace FishRun
{
    public class SearchRoomMediator : Mediator
    {
        public new const string NAME = "SearchRoomMediator";

        private SearchRoomUI _ui;
        /// <summary>
        /// Stays 0 until the first edit, so pressing OK before typing anything falls into the
        /// prompt branch of OnClickOKBtn.
        /// </summary>
        private int roomId;

        public SearchRoomMediator(UIBase viewComponent) : base(NAME, viewComponent)
        {
            _ui = (SearchRoomUI)viewComponent;
            _ui.InitUI();
            _ui.BindButtons(this, new string[]{"BackBtn", "OKBtn"}, "OnClick");
            _ui.RigisterInputCall((string s) =>
            {
                // Text that is not an integer, such as "abc" or an empty field, becomes -1. The OK
                // handler then rejects it, just as it rejects a typed "0".
                if (!int.TryParse(s, out roomId))
                {
                    roomId = -1;
                }
            });
        }

        public override IList<string> ListNotificationInterests()
        {
            List<string> list = new List<string>();
            list.Add("Room.JoinRoomSuccess");
            list.Add("Room.JoinRoomFailed");
            return list;
        }

        public override void HandleNotification(INotification notification)
        {
            if (notification.Name == "Room.JoinRoomSuccess")
            {
                Main.ChangeScene<RoomScene>();
            }
            else if(notification.Name == "Room.JoinRoomFailed")
            {
                UIManager.Close<SearchRoomUI>();
                new AlertBox().Alert("加入房间失败");
            }
        }

        private void OnClickBackBtn(PointerEventData data)
        {
            UIManager.Close<SearchRoomUI>();
        }

        private void OnClickOKBtn(PointerEventData data)
        {
            // Both -1 (unparsable) and 0 (untouched or typed zero) fail this check, so no request
            // is sent and a tip asks for a room ID.
            if(roomId <= 0)
                UIManager.ShowTips("请输入房间ID");
            else
            {
                CSJoinRoom req = new CSJoinRoom();
                req.Id = roomId;
                NetworkManager.Instance.SendMsgToServer(req);
            }
        }

        public override void OnRemove()
        {
            base.OnRemove();
            // Clears the listeners and the field text, which is what keeps the lambda from the
            // constructor from stacking up if the panel is shown again.
            _ui.RemoveInputCall();
            roomId = -1;
        }
    }
}

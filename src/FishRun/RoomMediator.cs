/*
 * Runs the room screen. It binds the start and exit buttons on a RoomUI to requests sent to the
 * server, and it redraws the player list from RoomProxy. It reacts only to the Room.*
 * notifications it lists, turning each into a redraw, a scene change, the matching popup, a tip or
 * a logged error. The constructor must call InitUI and bind the buttons before the first
 * RefreshRoom, because the redraw uses the widgets InitUI looks up.
 */
using EventCode;
using Framework;
using Framework.Network;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using AutoGen;
using UnityEngine;

namespace FishRun
{
    public class RoomMediator : Mediator
    {
        public new const string NAME = "RoomMediator";

        RoomUI _ui;
        public RoomMediator(UIBase viewComponent)
            : base(NAME, viewComponent)
        {
            _ui = (RoomUI)viewComponent;

            _ui.InitUI();
            // Each button is bound to the method named by the prefix plus its object name, so
            // OnClickButtonStartGame and OnClickExitBtn must keep exactly these names.
            _ui.BindButtons(this, new string[] { "ButtonStartGame",
                                        "ExitBtn" }, "OnClick");
            RefreshRoom();
        }

        void OnClickButtonStartGame(PointerEventData e)
        {
            // Nothing changes locally here; the screen changes only when later notifications
            // arrive.
            CSQuickMatch msg = new CSQuickMatch();
            NetworkManager.Instance.SendMsgToServer(msg);
        }

        void OnClickExitBtn(PointerEventData e)
        {
            NetworkManager.Instance.SendMsgToServer(new CSExitRoom());
        }

        #region 收发消息分发

        /// <summary>
        /// Only these names reach HandleNotification, so a new case there needs its name added here
        /// with the same spelling, such as Room.ExitRoomfailed.
        /// </summary>
        public override IList<string> ListNotificationInterests()
        {
            List<string> l = new List<string>();
            l.Add("Room.RefreshRoom");
            l.Add("Room.ExitRoomSuccess");
            l.Add("Room.ExitRoomfailed");
            l.Add("Room.MatchingFailed");
            l.Add("Room.MatchingMatching");
            return l;
        }

        public override void HandleNotification(INotification notification)
        {
            if (notification.Name == "Room.RefreshRoom")
            {
                RefreshRoom();
            }
            else if (notification.Name == "Room.ExitRoomSuccess")
            {
                // The match type is reset and the proxy cleared before the scene change, so the
                // main scene does not start with this room's state.
                RoomProxy proxy = AppFacade.RetrieveProxy<RoomProxy>();
                proxy.MatchT = MatchType.None;
                proxy.Clear();
                Main.ChangeScene<MainScene>();
            }
            else if (notification.Name == "Room.ExitRoomfailed")
            {
                // The body must hold a boxed int error code; any other type makes this cast throw.
                int error = (int)notification.Body;
                Debug.LogError("退出房间失败, ErrorCode = " + error);
            }
            else if(notification.Name == "Room.MatchingMatching")
            {
                UIManager.Show<MatchingUI, MatchingMediator>(UILayer.BASE_LAYER, true);
            }
            else if(notification.Name == "Room.MatchingFailed")
            {
                SCQuickMatch msg = notification.Body as SCQuickMatch;
                // A non-empty NotReadyPlayers list chooses the more specific tip, which says a
                // teammate has not yet returned to the room.
                if (msg.NotReadyPlayers != null && msg.NotReadyPlayers.Count > 0)
                {
                    UIManager.ShowTips("匹配玩家失败, 有队友尚未返回房间");
                }
                else
                {
                    UIManager.ShowTips("匹配玩家失败");
                }
            }
        }
        #endregion

        void RefreshRoom()
        {
            RoomProxy proxy = AppFacade.RetrieveProxy<RoomProxy>();
            _ui.SetRoomId(proxy.RoomId);
            _ui.SetIsMaster(proxy.isMaster());
            // isSelf marks the row of the player on this client, not the host's.
            var localPlayer = proxy.GetLocalPlayer();
            // Clearing first sends every row to the pool, so players who have left disappear and
            // the loop rebuilds rows for the current list only.
            _ui.ClearItems();
            foreach (var p in proxy.GetPlayerList())
            {
                _ui.AddPlayer(p, p.UserId == localPlayer.UserId);
            }
        }

        public override void OnRemove()
        {
             // Returns the rows to the pool when the mediator is removed.
             _ui.ClearItems();
        }
    }
}

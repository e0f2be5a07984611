/*
 * Drives the matching screen. On creation it prepares the MatchingUI, shows the cancel button only
 * to a player outside a room or to the room master, and starts the animated matching text.
 * Cancelling sends a request to the server, and the screen waits for the reply notification before
 * closing. A match failure shows a tip and closes the screen, while a battle start passes the
 * server's seed to the game controller and then switches to the battle scene.
 */
using System.Collections;
using System.Collections.Generic;
using Config;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace FishRun
{
    using AutoGen;
    using Framework.Network;
    using UnityEngine.EventSystems;

    public class MatchingMediator : Mediator
    {
        private MatchingUI _ui;
        public new const string NAME = "MatchingMediator";
        public MatchingMediator(UIBase viewComponent) : base(NAME, viewComponent)
        {
            _ui = (MatchingUI)viewComponent;

            _ui.InitUI();
            _ui.BindButtons(this, new string[] { "CancelBtn" }, "OnClick");
            var roomProxy = AppFacade.RetrieveProxy<RoomProxy>();
            // Hidden only for a room member who is not the master, so inside a room only the
            // master can cancel.
            _ui.SetCancelBtn(!roomProxy.inRoom || roomProxy.isMaster());
            _ui.ShowMatchingText();
        }
        private void OnClickCancelBtn(PointerEventData data)
        {
            CSCancelMatch proto = new CSCancelMatch();
            // The UI stays open here; it closes on Room.CancelMatchingSuccess, and a failed cancel
            // leaves it as it is.
            NetworkManager.Instance.SendMsgToServer(proto);
        }
        public override IList<string> ListNotificationInterests()
        {
            List<string> list = new List<string>();
            list.Add("Room.CancelMatchingSuccess");
            list.Add("Room.CancelMatchingFailed");
            list.Add("Room.MatchingFailed");
            list.Add("Battle.StartBattleSuccess");
            return list;
        }
        public override void HandleNotification(INotification notification)
        {
            string notifyName = notification.Name;
            switch (notifyName)
            {
                case "Room.MatchingSuccess":
                    break;
                case "Room.MatchingFailed":
                    var proto = notification.Body as SCQuickMatch;
                    // The tip text differs when the reply lists some teammates as not ready.
                    if (proto.NotReadyPlayers != null && proto.NotReadyPlayers.Count > 0)
                    {
                        UIManager.ShowTips("匹配玩家失败, 有队友尚未返回房间");
                    }
                    else
                    {
                        UIManager.ShowTips("匹配玩家失败");
                    }
                    UIManager.Close<MatchingUI>();
                    break;
                case "Battle.StartBattleSuccess":
                    int seed = (int)notification.Body;
                    // The seed is set before the scene change so the battle starts from the
                    // server's value.
                    SingletonMono<GameController>.Instance.InitSeed(seed);
                    Main.ChangeScene<BattleScene>();
                    break;
                case "Room.CancelMatchingFailed":
                    break;
                case "Room.CancelMatchingSuccess":
                    UIManager.Close<MatchingUI>();
                    break;
            }
        }
    }
}

/*
 * Tourist login: creating the mediator at once sends this device's ID to the server. A
 * "Tourist.RigisterSuccess" reply is passed on as "Game.EnterGame". A "Tourist.RigisterFailed"
 * reply is only written to the Unity log, so the tourist screen stays open with no retry and no
 * message to the user.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine.EventSystems;
using AutoGen;
using Framework.Network;
using Assets.Scripts.Framework.Utils;

namespace FishRun
{
    public class TouristLoginMediator : Mediator
    {
        public new const string NAME = "TouristLoginMediator";

        private TouristLoginUI _ui;

        public TouristLoginMediator(UIBase viewComponent) : base(NAME, viewComponent)
        {
            _ui = (TouristLoginUI)viewComponent;
            _ui.InitUI();
            CSTourist request = new CSTourist();
            // The device ID is the only identity sent for a tourist account.
            request.DeviceId = DeviceUtil.DeviceId;
            NetworkManager.Instance.SendMsgToServer(request);
            
        }

        public override IList<string> ListNotificationInterests()
        {
            List<string> list = new List<string>();
            list.Add("Tourist.RigisterFailed");
            list.Add("Tourist.RigisterSuccess");
            return list;
        }


        public override void HandleNotification(INotification notification)
        {
            if (notification.Name == "Tourist.RigisterSuccess")
            {
                // Leaves the tourist screen as it is; whatever handles "Game.EnterGame" takes
                // over.
                SendNotification("Game.EnterGame");
            }
            else if (notification.Name == "Tourist.RigisterFailed")
            {
                UnityEngine.Debug.Log("tourist rigister is failed!");
            }
        }
    }
}

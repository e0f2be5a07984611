/*
 * Sends the logout request as soon as it is constructed, using the token stored in PlayerPrefs,
 * and then waits for the result. Success opens the login choice screen and closes the logout view,
 * and failure shows a tip.
 */
using UnityEngine;
using System.Collections;
using FishRun;
using System.Collections.Generic;
using Framework.Network;
using Framework.MVVMFrame;
using AutoGen;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace FishRun
{
    public class LogoutMediator : Mediator
    {
        public new const string NAME = "LogoutMediator";
        LogoutUI _view;

        public LogoutMediator(UIBase viewComponent) : base(NAME, viewComponent)
        {
            _view = (LogoutUI)viewComponent;
            _view.InitUI();

            CSLogout data = new CSLogout();
            // PlayerPrefs.GetString returns an empty string when no token is stored, and that
            // empty token is sent as it is.
            data.Token = PlayerPrefs.GetString("FishLoginTokenKey");
            NetworkManager.Instance.SendMsgToServer(data);
        }

        public override IList<string> ListNotificationInterests()
        {
            List<string> list = new List<string>();
            list.Add("Logout.LogoutSuccess");
            list.Add("Logout.LogoutFailed");
            return list;
        }

        public override void HandleNotification(INotification notification)
        {
            if (notification.Name == "Logout.LogoutSuccess")
            {
                // The login choice view is shown before LogoutUI is closed.
                UIManager.Show<SelectLoginUI, SelectLoginMediator>(UILayer.BASE_LAYER, true);
                UIManager.Close<LogoutUI>();
            }
            else if (notification.Name == "Logout.LogoutFailed")
            {
                UIManager.ShowTips("logout failed");
            }
        }
    }
}

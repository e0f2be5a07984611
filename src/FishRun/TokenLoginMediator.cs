/*
 * Automatic login with a stored token: creating the mediator immediately sends the token saved in
 * PlayerPrefs to the server. A success notification is passed on as "Game.EnterGame". A failure
 * closes this screen and opens the login-choice screen, so the user can pick a tourist or
 * phone-number login instead.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine.EventSystems;
using AutoGen;
using Framework.Network;

namespace FishRun
{
    public class TokenLoginMediator : Mediator
    {
        public new const string NAME = "TokenLoginMediator";

        private TokenLoginUI _ui;

        public TokenLoginMediator(UIBase viewComponent) : base(NAME, viewComponent)
        {
            _ui = (TokenLoginUI)viewComponent;
            _ui.InitUI();
            CSTokenLogin req = new CSTokenLogin();
            // Reads the token stored under this PlayerPrefs key.
            req.Token = UnityEngine.PlayerPrefs.GetString("FishLoginTokenKey");
            // The request goes out from the constructor, so the reply notifications can only reach
            // HandleNotification once this mediator is registered with the facade and listed as
            // interested.
            NetworkManager.Instance.SendMsgToServer(req);
        }

        public override IList<string> ListNotificationInterests()
        {
            List<string> list = new List<string>();
            list.Add("TokenLogin.LoginSuccess");
            list.Add("TokenLogin.LoginFailed");
            return list;
        }


        public override void HandleNotification(INotification notification)
        {
            if (notification.Name == "TokenLogin.LoginSuccess")
            {
                SendNotification("Game.EnterGame");
            }
            else if (notification.Name == "TokenLogin.LoginFailed")
            {
                // Closes this screen first, then shows the fallback login choice.
                UIManager.Close<TokenLoginUI>();
                UIManager.Show<SelectLoginUI, SelectLoginMediator>(UILayer.BASE_LAYER, true);
            }
        }
    }
}

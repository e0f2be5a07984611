/*
 * Handles the server's logout reply. On success it deletes the saved login token from PlayerPrefs
 * and sends Logout.LogoutSuccess; otherwise it sends Logout.LogoutFailed.
 */
using UnityEngine;
using PureMVC.Interfaces;
using AutoGen;
using Framework;

namespace FishRun
{
    public class LogoutHandler : HandlerBase
    {
        public LogoutHandler() { }

        protected override void RegisterMessages()
        {
            RegisterMessage(CSCommand.LoginOut, OnLogout);
        }

        private void OnLogout(IMessage obj)
        {
            Framework.Message.MessageElement mg = obj as Framework.Message.MessageElement;
            SCLogout netMsg = mg.GetMessageBody() as SCLogout;
            // The deleted key is the same one RigisterHandler writes the token to, so no saved
            // token remains after a successful logout.
            if (netMsg.Result == 0)
            {
                //token
                PlayerPrefs.DeleteKey("FishLoginTokenKey");
                SendNotification("Logout.LogoutSuccess");
            }
            else
            {
                SendNotification("Logout.LogoutFailed");
            }
        }
    }
}

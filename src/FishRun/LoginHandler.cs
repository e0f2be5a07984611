/*
 * Handles the server's replies to password login and token login. On a zero result, each handler
 * stores the returned user data in UserProxy before sending its success notification, so listeners
 * can already read the user from the proxy. Any other result sends a failure notification, which
 * for plain login carries the result code.
 */
using UnityEngine;
using PureMVC.Interfaces;
using AutoGen;
using Framework;


namespace FishRun
{
	public class LoginHandler : HandlerBase
	{
		public LoginHandler(){}

		protected override void RegisterMessages ()
		{
			RegisterMessage(CSCommand.Login, OnLogin);
            RegisterMessage(CSCommand.TokenLogin, OnTokenLogin);
		}


		private void OnLogin(IMessage obj)
		{
            Framework.Message.MessageElement mg = obj as Framework.Message.MessageElement;
            SCLogin netMsg = mg.GetMessageBody() as SCLogin;
            // Zero means success; the user data is stored before the notification goes out.
            if (netMsg.Result == 0)
            {
                Debug.Log("Login with id:" + netMsg.UserData.UserId);
                UserProxy userProxy = AppFacade.RetrieveProxy<UserProxy>();
                userProxy.SetUserData(netMsg.UserData);

                SendNotification("Login.LoginSuccess");
            }
            else
            {
                SendNotification("Login.LoginFailed", netMsg.Result);
            }
		}

        private void OnTokenLogin(IMessage obj)
        {
            Framework.Message.MessageElement mg = obj as Framework.Message.MessageElement;
            SCTokenLogin netMsg = mg.GetMessageBody() as SCTokenLogin;
            if (netMsg.Result == 0)
            {
                Debug.Log("Token Login with Userid:" + netMsg.UserData.UserId);
                UserProxy userProxy = AppFacade.RetrieveProxy<UserProxy>();
                userProxy.SetUserData(netMsg.UserData);

                SendNotification("TokenLogin.LoginSuccess");
            }
            else
            {
                // Unlike plain login, this failure notification carries no result code.
                SendNotification("TokenLogin.LoginFailed");
            }
        }
	}
}

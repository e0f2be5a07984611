/*
 * Handles replies for tourist registration, verification code requests and phone registration. On
 * a zero result, both registration paths save the returned token and login type in PlayerPrefs,
 * store the user data in UserProxy, and then send a success notification. The verification reply
 * only reports success or failure. Non-zero results send a failure notification without the code.
 */
using UnityEngine;
using AutoGen;
using Framework;

namespace FishRun
{
	public class RigisterHandler : HandlerBase
	{
		public RigisterHandler(){}

		protected override void RegisterMessages ()
		{
            RegisterMessage(CSCommand.TouristLogin, OnTouristRigister);
			RegisterMessage(CSCommand.VerificationCodeReply, OnVerificationCheck);
			RegisterMessage(CSCommand.PhoneRigisterReply, OnRigister);
		}


        private void OnTouristRigister(IMessage obj)
        {
            Framework.Message.MessageElement mg = obj as Framework.Message.MessageElement;
            SCTourist netMsg = mg.GetMessageBody() as SCTourist;
            if(netMsg.Result == 0)
            {
                Debug.Log("TouristRigister success");
                // This token key is the one LogoutHandler deletes; the login type records which
                // registration produced the token.
                PlayerPrefs.SetString("FishLoginTokenKey", netMsg.Token);
                PlayerPrefs.SetString("LoginTypeKey", LoginType.TouristLogin.ToString());
                UserProxy userProxy = AppFacade.RetrieveProxy<UserProxy>();
                userProxy.SetUserData(netMsg.UserData);
                SendNotification("Tourist.RigisterSuccess");
            }
            else
            {
                SendNotification("Tourist.RigisterFailed");
            }
        }

		private void OnVerificationCheck(IMessage obj)
		{
			Framework.Message.MessageElement mg = obj as Framework.Message.MessageElement;
			SCVerificationCode netMsg = mg.GetMessageBody() as SCVerificationCode;
            if(netMsg.Result == 0)
            {
                // Nothing is stored for a verification reply; only the outcome is forwarded.
                SendNotification("Verification.GetSuccess");
            }
            else
            {
                SendNotification("Verification.GetFailed");
            }
        }
			
        private void OnRigister(IMessage obj)
        {
            
            Framework.Message.MessageElement mg = obj as Framework.Message.MessageElement;
            SCPhoneRigister netMsg = mg.GetMessageBody() as SCPhoneRigister;
            if(netMsg.Result == 0)
            {
                Debug.Log("phoneRigister success");
                // Same order as the tourist path: prefs first, then user data, then the
                // notification.
                PlayerPrefs.SetString("FishLoginTokenKey", netMsg.Token);
                PlayerPrefs.SetString("LoginTypeKey", LoginType.PhoneNumberLogin.ToString());
                UserProxy userProxy = AppFacade.RetrieveProxy<UserProxy>();
                userProxy.SetUserData(netMsg.UserData);
                SendNotification("Phone.RigisterSuccess");
            }
            else
            {
                SendNotification("Phone.RigisterFailed");
            }
        }
	}
}

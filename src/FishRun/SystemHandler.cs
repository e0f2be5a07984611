/*
 * Handles ping replies and socket closure. For a ping reply, the server tick is subtracted from
 * the local time since startup in milliseconds, and the difference is sent as Game.Ping. A closed
 * socket shows an alert whose button quits the application.
 */
using UnityEngine;
using PureMVC.Interfaces;
using AutoGen;
using Framework;
using Framework.Network;

namespace FishRun
{
	public class SystemHandler : HandlerBase
	{
		public SystemHandler(){}

		protected override void RegisterMessages ()
		{
			RegisterMessage(CSCommand.Ping, OnPing);
            RegisterMessage(ClientMessage.C_SOCKET_CLOSE, OnSocketClose);
		}
		
		private void OnPing(IMessage obj)
		{
            Framework.Message.MessageElement mg = obj as Framework.Message.MessageElement;
            SCPing netMsg = mg.GetMessageBody() as SCPing;
            if (netMsg != null)
            {
                int serverTick = netMsg.Tick;
                // Example: realtimeSinceStartup of 12.5 s gives 12500 ms, so with a tick of 12380
                // the reported value is 120.
                int ping = (int)((Time.realtimeSinceStartup * 1000f)) - serverTick;
                SendNotification("Game.Ping", ping);
            }
            else
            {
                Debug.LogError("ERROR :Message is not ScPing!");
            }
		}

        private void OnSocketClose(IMessage obj)
        {
            new AlertBox().Alert("警告", "网络连接已中断！", () => { Application.Quit(); }, "确定");
        }
	}

    
}

/*
 * Handles rename and rank-list replies from the server. Successful results are copied into
 * UserProxy, and each reply raises a success or failure notification.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AutoGen;
using Framework;
using Framework.Network;
using Framework.Message;
using Framework.Message.Msg;

namespace FishRun
{
    public class HomeHandler : HandlerBase
    {
        protected override void RegisterMessages()
        {
            RegisterMessage(MessageIdConstants.SCRename, OnUserReName);
            RegisterMessage(MessageIdConstants.SCGetRank, OnRankList);
        }

        private void OnUserReName(IMessage obj)
        {
            MessageElement message = obj as MessageElement;
            SCRename sendMessage = message.GetMessageBody() as SCRename;
            // A Result of 0 means success. Only then is the new name stored, before
            // User.RenameSuccess is sent, so listeners read the updated name.
            if (sendMessage.Result == 0)
            {
                UserProxy userProxy = AppFacade.RetrieveProxy<UserProxy>();
                userProxy.UserName = sendMessage.Name;
                SendNotification("User.RenameSuccess");
            }
            else
            {
                SendNotification("User.RenameFailed");
            }

        }

        private void OnRankList(IMessage obj)
        {
            MessageElement message = obj as MessageElement;
            SCGetRank sendMessage = message.GetMessageBody() as SCGetRank;
            if (sendMessage.Result == 0)
            {
                // The rank list is stored in UserProxy before Rank.GetSuccess goes out.
                UserProxy userProxy = AppFacade.RetrieveProxy<UserProxy>();
                userProxy.SetRankVo(sendMessage.RankList);
                SendNotification("Rank.GetSuccess");
            }
            else
            {
                SendNotification("Rank.GetFailed");
            }
        }
    }
}

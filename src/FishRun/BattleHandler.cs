/*
 * Routes incoming battle server messages to handlers that unpack the message body. The handlers
 * then update proxies or the lock-step manager, or raise Battle.* notifications for the rest of
 * the app. Frame data goes straight to LockStepManager without a notification.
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
    public class BattleHandler : HandlerBase
    {
        protected override void RegisterMessages()
        {
            RegisterMessage(MessageIdConstants.SCStartBattle, OnStartBattle);
            RegisterMessage(MessageIdConstants.SCResourceLoaded, OnResourceLoaded);
            RegisterMessage(MessageIdConstants.SCFrame, OnFrame);
            RegisterMessage(MessageIdConstants.SCEndBattle, OnEndBattle);
            RegisterMessage(MessageIdConstants.SCReacquireRoomData, OnReacquireRoomData);
            RegisterMessage(MessageIdConstants.SCDataSyncError, OnDataSyncError);
        }

        private void OnStartBattle(IMessage obj)
        {
            MessageElement message = obj as MessageElement;
            SCStartBattle sendMessage = message.GetMessageBody() as SCStartBattle;
            Debug.Log("rec start battle");
            // The battle seed is passed on as the notification body.
            SendNotification("Battle.StartBattleSuccess", sendMessage.Seed);
        }

        private void OnResourceLoaded(IMessage obj)
        {
            Debug.Log("rec resource loaded");
            SendNotification("Battle.ResourceLoadedSuccess");
        }

        private void OnFrame(IMessage obj)
        {
            MessageElement message = obj as MessageElement;
            SCFrame sendMessage = message.GetMessageBody() as SCFrame;
            // LockStepManager.ReceiveFrame stores each received frame under its FrameIndex and
            // ignores a null list.
            LockStep.LockStepManager.Instance.ReceiveFrame(sendMessage.FrameData);
        }

        private void OnDataSyncError(IMessage obj)
        {
            MessageElement message = obj as MessageElement;
            SCDataSyncError sendMessage = message.GetMessageBody() as SCDataSyncError;
            // The alert names only the frame index reported by the server, and its callback does
            // nothing.
            string s = string.Format("第{0}帧出现问题！", sendMessage.FrameIndex);
            new AlertBox().Alert("警告", s, delegate { }, "确定");
        }

        private void OnEndBattle(IMessage obj)
        {
            MessageElement message = obj as MessageElement;
            SCEndBattle sendMessage = message.GetMessageBody() as SCEndBattle;
            UserProxy userProxy = AppFacade.RetrieveProxy<UserProxy>();
            // Picks the score entry for the local user. If none matches, CurParaAwardScore keeps
            // its old value, but BattleEnded is still sent.
            EndScoreData data = sendMessage.ScoreData.Find(r => { return r.Userid == userProxy.UserId; });
            if (data!=null)
            {
                Debug.LogFormat("userid:{0},score:{1}", data.Userid, data.Score);
                userProxy.CurParaAwardScore = data.Score;
            }
            SendNotification("Battle.BattleEnded");
        }

        private void OnReacquireRoomData(IMessage obj)
        {
            MessageElement message = obj as MessageElement;
            SCReacquireRoomData sendMessage = message.GetMessageBody() as SCReacquireRoomData;
            // Only a zero Result is handled; any other result raises no notification.
            if (sendMessage.Result == 0)
            {
                RoomProxy roomProxy = AppFacade.RetrieveProxy<RoomProxy>();
                // A room with at least one player is stored and entered. A missing room, a missing
                // player list or an empty list sends the player to the lobby instead.
                if (sendMessage.RoomData != null&&sendMessage.RoomData.PlayerList!=null&&sendMessage.RoomData.PlayerList.Count > 0)
                {
                    roomProxy.SetRoomData(sendMessage.RoomData);
                    //进入房间
                    SendNotification("Battle.BattleIntoRoom");
                }
                else
                {
                    //进入大厅
                    SendNotification("Battle.BattleIntoLobby");
                }
            }
        }
    }
}

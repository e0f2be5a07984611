/*
 * Turns the server's matchmaking and room replies into RoomProxy or LobbyProxy updates and
 * notifications. Quick match either reports that matching is still in progress or, once the reply
 * carries players, hands the room to RoomProxy.FilterMatchData. Create and join replies replace
 * the room data directly, and room sync replaces it without checking a result. The room list goes
 * to LobbyProxy, which sends its own notification, while cancel and exit replies only forward
 * success or failure.
 */
using UnityEngine;
using PureMVC.Interfaces;
using AutoGen;
using Framework;

namespace FishRun
{
	public class RoomHandler : HandlerBase
    {
        public RoomHandler(){}

		protected override void RegisterMessages ()
		{
            RegisterMessage(CSCommand.QuickMatch, OnQuickMatch);
            RegisterMessage(CSCommand.CancelMatch, OnCancelMatch);
            RegisterMessage(CSCommand.CreateRoom, OnCreateRoom);
            RegisterMessage(CSCommand.JoinRoom, OnJoinRoom);
            RegisterMessage(CSCommand.GetRoomList, OnGetRoomList);
            RegisterMessage(CSCommand.SynRoomInfo, OnSynRoomInfo);
            RegisterMessage(CSCommand.ExitRoom, OnExitRoom);
		}

        protected void OnQuickMatch(IMessage obj)
        { 
            Debug.Log("OnQuickMatch");
            Framework.Message.MessageElement mg = obj as Framework.Message.MessageElement;
            SCQuickMatch netMsg = mg.GetMessageBody() as SCQuickMatch;
            if (netMsg.Result == 0)
            {
                // A successful reply with no room or no players means the server is still
                // matching, so nothing is stored yet.
                if (netMsg.RoomData == null || netMsg.RoomData.PlayerList == null || netMsg.RoomData.PlayerList.Count == 0)
                {
                    SendNotification("Room.MatchingMatching");
                }
                else
                {
                    RoomProxy roomProxy = AppFacade.RetrieveProxy<RoomProxy>();
                    // FilterMatchData uses the room held before this call to decide between an
                    // in-room match and a plain match, then replaces the room data.
                    roomProxy.FilterMatchData(netMsg.RoomData);
                    SendNotification("Room.MatchingSuccess");
                }
            }
            else
            {
                // The failure notification carries the whole reply message, not just the result
                // code.
                SendNotification("Room.MatchingFailed",netMsg);
            }
        }

        private void OnCancelMatch(IMessage obj)
        { 
            Debug.Log("OnCancelMatch");
            Framework.Message.MessageElement mg = obj as Framework.Message.MessageElement;
            SCCancelMatch netMsg = mg.GetMessageBody() as SCCancelMatch;
            if (netMsg.Result == 0)
            {
                SendNotification("Room.CancelMatchingSuccess");
            }
            else
            {
                SendNotification("Room.CancelMatchingFailed");
            }
        }

        protected void OnCreateRoom(IMessage obj)
        { 
            Debug.Log("OnCreateRoom");
            Framework.Message.MessageElement mg = obj as Framework.Message.MessageElement;
            SCCreateRoom netMsg = mg.GetMessageBody() as SCCreateRoom;
            if (netMsg.Result == 0)
            {
                RoomProxy roomProxy =  AppFacade.RetrieveProxy<RoomProxy>();
                roomProxy.SetRoomData(netMsg.RoomData);
               
                SendNotification("Room.CreateRoomSuccess");
            }
            else
            {
                SendNotification("Room.CreateRoomFailed");
            }
        }

        protected void OnJoinRoom(IMessage obj)
        {
            Debug.Log("OnJoinRoom");
            Framework.Message.MessageElement mg = obj as Framework.Message.MessageElement;
            SCJoinRoom netMsg = mg.GetMessageBody() as SCJoinRoom;
            if (netMsg.Result == 0)
            {
                RoomProxy roomProxy = AppFacade.RetrieveProxy<RoomProxy>();
                roomProxy.SetRoomData(netMsg.RoomData);

                SendNotification("Room.JoinRoomSuccess");
            }
            else
            {
                SendNotification("Room.JoinRoomFailed");
            }
        }

        protected void OnSynRoomInfo(IMessage obj)
        {
            Debug.Log("OnSynRoomInfo");
            Framework.Message.MessageElement mg = obj as Framework.Message.MessageElement;
            SCSynRoomInfo netMsg = mg.GetMessageBody() as SCSynRoomInfo;
            RoomProxy roomProxy = AppFacade.RetrieveProxy<RoomProxy>();
            // Sync replies have no result check; a null room is still stored, and SetRoomData only
            // logs it.
            roomProxy.SetRoomData(netMsg.RoomData);
            SendNotification("Room.RefreshRoom");
        }

        protected void OnGetRoomList(IMessage obj)
        {
            Debug.Log("refresh player list");
            Framework.Message.MessageElement mg = obj as Framework.Message.MessageElement;
            SCGetRoomList netMsg = mg.GetMessageBody() as SCGetRoomList;

            LobbyProxy roomManagerProxy = AppFacade.RetrieveProxy<LobbyProxy>();
            // No notification is sent here, because UpdateRoomList sends Room.UpdateRoomList
            // itself.
            roomManagerProxy.UpdateRoomList(netMsg.RoomList);
        }

        protected void OnExitRoom(IMessage obj)
        {
            Debug.Log("OnExitRoom");
            Framework.Message.MessageElement mg = obj as Framework.Message.MessageElement;
            SCExitRoom netMsg = mg.GetMessageBody() as SCExitRoom;
            if (netMsg.Result == 0)
            {
                SendNotification("Room.ExitRoomSuccess");
            }
            else
            {
                // The failure notification carries the result code.
                SendNotification("Room.ExitRoomfailed", netMsg.Result);
            }
        }
	}
}

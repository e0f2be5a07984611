/*
 * Shows the lobby's room list by pooling RoomListItem rows under the Content object. A rebuild
 * first deactivates every current row into a free list. It then takes rows back from that list,
 * last in first out, and creates new ones only when the list is empty. roomDict maps room IDs to
 * the rows on show, and the content height is kept at row count times row height.
 */
using UnityEngine;
using Framework.MVVMFrame;
using AutoGen;
using System.Collections.Generic;
using System;

namespace FishRun
{
    public class LobbyUI : UIBase
    {
        public new const string RESOURCE_NAME = "LobbyUI";
        private GameObject roomListContent;
        private Dictionary<int, RoomListItem> roomDict = new Dictionary<int, RoomListItem>();
        private List<RoomListItem> unuseRoomList = new List<RoomListItem>();
        public LobbyUI() : base()
        {
            
        }
        public override void InitUI()
        {
            base.InitUI();
            this.roomListContent = GetObj("Content");
        }

        public void ClearRoomList()
        {
            foreach (var item in roomDict.Values)
            {
                RecycleRoomItem(item);
            }
            roomDict.Clear();
        }

        public void UpdateRoomList(List<RoomData> rooms, Action<int> action)
        {
            // Recycles everything before adding, so the rows match exactly the given list. A null
            // list leaves the list empty.
            ClearRoomList();
            if (rooms != null)
            {
                foreach (var room in rooms)
                {
                    AddRoom(room, action);
                }
            }
        }

        public void AddRoom(RoomData room, Action<int> action)
        {
            RoomListItem item = GetRoomItem();
            item.SetData(room, action);
            // Dictionary.Add throws if two rooms share a RoomId.
            roomDict.Add(room.RoomId, item);

            RectTransform cRt = this.roomListContent.transform as RectTransform;
            Vector2 size = cRt.sizeDelta;
            RectTransform iRt = item.transform as RectTransform;
            // Height follows the row count, using this row's height for all rows. For example, 4
            // rows of 80 units give 320.
            size.y = roomDict.Count * iRt.rect.height;
            cRt.sizeDelta = size;
        }

        RoomListItem GetRoomItem()
        {
            if (unuseRoomList.Count > 0)
            {
                var item = unuseRoomList[unuseRoomList.Count - 1];
                // Takes the last free row so removal does not shift the list.
                unuseRoomList.RemoveAt(unuseRoomList.Count - 1);
                item.gameObject.SetActive(true);
                return item;
            }

            var temp = UIManager.Create<RoomListItem>();
            temp.InitUI();
            temp.SetParent(roomListContent.transform);
            return temp;
        }

        void RecycleRoomItem(RoomListItem item)
        {
            // The check keeps a row from entering the free list twice, which could later hand one
            // row to two rooms.
            if (!unuseRoomList.Contains(item))
            {
                unuseRoomList.Add(item);
            }
            item.gameObject.SetActive(false);

        }
    }
}

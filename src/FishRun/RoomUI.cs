/*
 * Shows the room id, either the start button or the waiting text, and a scrolling list of player
 * rows. Rows sit in a dictionary keyed by UserId and are recycled through a pool of hidden items,
 * so ClearItems followed by AddPlayer calls reuses objects. InitUI must run before any other
 * method, because it looks up every widget they use.
 */
using EventCode;
using Framework;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using AutoGen;

namespace FishRun
{
    public class RoomUI : UIBase
    {
        public new const string RESOURCE_NAME = "RoomUI";

        private Text _roomIdTxt;
        private GameObject waiteOtherText;
        private Button _startBtn;
        private RectTransform playerListContent;

        private Dictionary<int, RoomItem> _roomItemDic = new Dictionary<int, RoomItem>();
        private List<RoomItem> unusedItems = new List<RoomItem>();

        public override void InitUI()
        {
            _roomIdTxt = GetCom<Text>("RoomId");
            _startBtn = GetCom<Button>("ButtonStartGame");
            playerListContent = GetCom<RectTransform>("Content");
            waiteOtherText = GetObj("WaiteOther");
        }

        public void SetRoomId(int id)
        {
            _roomIdTxt.text = "房间号: " + id;
        }

        public void SetIsMaster(bool isMaster)
        {
            // The host sees the start button, and everyone else sees the waiting text instead.
            _startBtn.gameObject.SetActive(isMaster);
            waiteOtherText.SetActive(!isMaster);
        }

        public void ClearItems()
        {
            foreach (var item in _roomItemDic.Values)
            {
                // This check stops an item from entering the pool twice, which would let GetItem
                // give the same row to two players.
                if (!unusedItems.Contains(item))
                {
                    unusedItems.Add(item);
                    item.gameObject.SetActive(false);
                }
            }
            _roomItemDic.Clear();
        }

        public void AddPlayer(RoomPlayerData player, bool isSelf)
        {
            // A repeated UserId updates its existing row and leaves the content size unchanged.
            if (_roomItemDic.ContainsKey(player.UserId))
            {
                _roomItemDic[player.UserId].SetData(player, isSelf);
            }
            else
            {
                RoomItem room = GetItem();
                room.SetData(player, isSelf);
                _roomItemDic.Add(player.UserId, room);
                //修改content大小 便于滚动
                var trContent = playerListContent.transform as RectTransform;
                var sizeContent = trContent.sizeDelta;
                var trR = room.transform as RectTransform;
                // This is the ceiling of count / 5 lines of rows. For 7 players, 7 % 5 = 2, so the
                // result is 7 / 5 + 1 = 2 lines and a height of two rows. For 10 players it is
                // also 2.
                var num = (_roomItemDic.Count % 5 == 0) ? _roomItemDic.Count / 5 : _roomItemDic.Count / 5 + 1;
                sizeContent.y = num * trR.rect.height;
                trContent.sizeDelta = sizeContent;
            }
        }

        private RoomItem GetItem()
        {
            if (unusedItems.Count > 0)
            {
                // Taking the last item means no elements shift when it is removed.
                var obj = unusedItems[unusedItems.Count - 1];
                unusedItems.RemoveAt(unusedItems.Count - 1);
                obj.gameObject.SetActive(true);
                return obj;
            }
            else
            {
                // Only new items are initialised and parented here; pooled items keep their
                // parent.
                RoomItem ri = UIManager.Create<RoomItem>();
                ri.InitUI();
                ri.SetParent(playerListContent);
                return ri;
            }
        }
    }
}

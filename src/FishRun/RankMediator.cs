/*
 * Runs the leaderboard screen. The constructor requests the rank list from the server, and the
 * success notification starts the screen's reusable scroll list with this mediator as its listener
 * and fills the local player's row. The list asks this class for the row height, the total count
 * and a pool of row objects, then calls OnSetItem to bind a pooled row to a data index as the view
 * scrolls. Rank data is read from UserProxy on each call, and the pooled rows are destroyed when
 * the mediator is removed.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using UnityEngine.EventSystems;

namespace FishRun
{
    public class RankMediator : Mediator, ReuseItemList.IReuseItemListListener
    {
        private List<RankItemUI> _itemList;

        private RankUI _ui;

        public new const string NAME = "RankMediator";

        public RankMediator(UIBase viewComponent) : base(NAME, viewComponent)
        {
            _ui = (RankUI)viewComponent;

            _ui.InitUI();
            _ui.BindButtons(this, new string[] { "BackBtn" }, "OnClick");

            _itemList = new List<RankItemUI>();

            AutoGen.CSGetRank getRank = new AutoGen.CSGetRank();
            // Sent after _itemList exists, since the reply starts the list that fills it.
            Framework.Network.NetworkManager.Instance.SendMsgToServer(getRank);
        }

        private UserProxy _userProxy
        {
            get
            {
                return AppFacade.RetrieveProxy<UserProxy>();
            }
        }

        public override IList<string> ListNotificationInterests()
        {
            List<string> list = new List<string>();
            list.Add("Rank.GetSuccess");
            list.Add("Rank.GetFailed");
            return list;
        }

        public override void HandleNotification(INotification notification)
        {
            string notifyName = notification.Name;
            switch (notifyName)
            {
                case "Rank.GetSuccess":
                    UserProxy userProxy = AppFacade.RetrieveProxy<UserProxy>();
                    CreateRankItem();
                    SetLocalRank(userProxy.LocalRankData);
                    break;
                case "Rank.GetFailed":
                    UIManager.ShowTips("获取排行榜列表失败！");
                    break;
            }
        }

        private void OnClickBackBtn(PointerEventData data)
        {
            UIManager.Close<RankUI>();
        }

        private void CreateRankItem()
        {
            _ui.Reuse.StartInit(this);
        }

        private void SetLocalRank(RankVo data)
        {
            _ui.SetSelfRank(data);
        }

        public float GetItemHeight()
        {
            // Fixed row height that the reusable list uses for its layout.
            return 100;
        }

        public int GetTotalCount()
        {
            return _userProxy.RankCount;
        }
        public List<RectTransform> CreateReuseItems(RectTransform contentTransform, int count)
        {
            List<RectTransform> list = new List<RectTransform>();

            // Only as many rows as there are ranks are made, so 3 ranks with room for 8 rows give
            // 3 row objects.
            for (int i = 0; i < Mathf.Min(GetTotalCount(), count); i++)
            {
                RankItemUI itemUI = UIManager.Create<RankItemUI>();
                if (itemUI)
                {
                    itemUI.InitUI();
                    itemUI.transform.SetParent(_ui.ItemRoot, false);
                    _itemList.Add(itemUI);
                    var rect = itemUI.transform as RectTransform;
                    list.Add(rect);
                }
            }

            return list;
        }

        public void OnSetItem(int itemIndex, int listIndex)
        {
            // listIndex picks the pooled row and itemIndex the rank entry, so one row object shows
            // different ranks as the list scrolls.
            _itemList[listIndex].SetData(_userProxy.GetRankVo(itemIndex));
        }

        public override void OnRemove()
        {
            base.OnRemove();

            for (int i = 0; i < _itemList.Count; i++)
            {
                // The rows are parented under the scroll content, so they are destroyed here
                // rather than left behind.
                Object.Destroy(_itemList[i].gameObject);
            }
            _itemList = null;
        }
    }
}

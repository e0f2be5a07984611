/*
 * Leaderboard view: InitUI finds the scroll view and its reusable list on "RankRoot" and makes one
 * extra RankItemUI under the self-rank parent for the local player's row. ItemRoot and Reuse give
 * the mediator the scroll content and the list.
 */
using UnityEngine;
using UnityEngine.UI;

namespace FishRun
{
    public class RankUI : UIBase
    {
        public new const string RESOURCE_NAME = "RankUI";

        private ScrollRect _scrollView;
        private ReuseItemList itemList;

        private GameObject _selfRankParent;
        private RankItemUI _selfRank;


        public override void InitUI()
        {
            base.InitUI();

            _scrollView = GetCom<ScrollRect>("RankRoot");
            itemList = GetCom<ReuseItemList>("RankRoot");
            _selfRankParent = GetObj("SelRankParent");

            // The null check keeps a repeated InitUI from creating a second self-rank row.
            if (_selfRank == null)
            {
                _selfRank = UIManager.Create<RankItemUI>();
                if (_selfRank)
                {
                    _selfRank.InitUI();
                    _selfRank.transform.SetParent(_selfRankParent.transform, false);
                }
            }
        }

        public void SetSelfRank(RankVo data)
        {
            if (_selfRank)
            {
                _selfRank.SetData(data);
            }
        }

        public void ShowTopItems()
        {
            if (itemList)
            {
                itemList.ScrollToTop();
            }
        }

        public Transform ItemRoot
        {
            get
            {
                // Pooled rank rows are parented here so they scroll with the list.
                return _scrollView.content;
            }
        }

        public ReuseItemList Reuse
        {
            get
            {
                return itemList;
            }
        }

    }
}

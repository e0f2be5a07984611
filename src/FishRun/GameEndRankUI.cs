/*
 * Exposes the ranking scroll view's content as the parent for rank rows.
 */
using UnityEngine;
using UnityEngine.UI;

namespace FishRun
{
    public class GameEndRankUI : UIBase
    {
        public new const string RESOURCE_NAME = "GameEndRankUI";

        ScrollRect scrollRect;
        public GameEndRankUI()
        {
        }

        public override void InitUI()
        {
            scrollRect = GetCom<ScrollRect>("RankScoreView");
        }

        /// <summary>
        /// Valid only after InitUI, since it reads the ScrollRect found there.
        /// </summary>
        public Transform ItemRoot
        {
            get { return scrollRect.content; }
        }

    }
}

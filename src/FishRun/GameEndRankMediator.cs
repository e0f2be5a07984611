/*
 * Builds the end-of-match ranking screen. On construction it converts BattleProxy's sorted players
 * into BattleEndInfoVO rows and adds one GameEndRankItem per rank under the view's scroll content.
 * The continue button returns to the main scene during the tutorial, and otherwise opens the
 * paragraph screen.
 */
using Net;
using Protocol;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
namespace FishRun
{
    public class GameEndRankMediator : PureMVC.Patterns.Mediator
    {
        public new const string NAME = "GameEndRankMediator";
        private GameEndRankUI _ui;
        /// <summary>
        /// Keyed by rank, so a second entry with the same rank refreshes the existing row instead
        /// of adding one.
        /// </summary>
        private Dictionary<int, GameEndRankItem> dic;
        public GameEndRankMediator(UIBase viewComponent) : base(NAME, viewComponent)
        {
            _ui = viewComponent as GameEndRankUI;
            _ui.InitUI();
            _ui.BindButtons(this, new string[] { "ContinueBtn"});
            dic = new Dictionary<int, GameEndRankItem>();
            InitUI();
        }

        private void InitUI()
        {
            var battleProxy = AppFacade.RetrieveProxy<BattleProxy>();
            // isLocal is copied so that the local player's row gets its highlight.
            var battleVo  = battleProxy.SortPlayers.ConvertAll(r=> new BattleEndInfoVO() { rank = r.Rank, score= r.Score, name=r.PlayerName, killCount=r.KillCount ,awardScore = r.ParagraphAwardScore,isLocal = r.IsLocal});
            InitRankList(battleVo);
        }

        void InitRankList(List<BattleEndInfoVO> vo)
        {
            for(int i = 0; i < vo.Count; i++)
            {
                UpdateRankItem(vo[i]);
            }
        }

        /// <summary>
        /// Must not be called after OnRemove, because dic is null from then on.
        /// </summary>
        public void UpdateRankItem(BattleEndInfoVO vo)
        {
            if (!dic.ContainsKey(vo.rank))
            {
                var item= UIManager.Create<GameEndRankItem>();
                if (item)
                {
                    item.InitUI();
                    item.transform.SetParent(_ui.ItemRoot, false);
                    item.SetData(vo);
                    dic.Add(vo.rank, item);
                }
            }
            else
            {
                dic[vo.rank].SetData(vo);
            }


        }
        void ClearItem()
        {
            foreach(var r in dic.Values)
            {
                MonoBehaviour.Destroy(r.gameObject);
            }
            // The rows are destroyed first, because their GameObjects are not owned by the
            // dictionary.
            dic = null;
        }

        public override void OnRemove()
        {
            ClearItem();
        }

        private void OnClickContinueBtn(PointerEventData data)
        {
            if (Singleton<NewBieController>.Instance.IsInNewbieProcess())
            {
                Main.ChangeScene<MainScene>();
                // The tutorial task is reset after the scene change is requested.
                Singleton<NewBieController>.Instance.InitNewBieTask(false);    
            }
            else
            {
                 UIManager.Show<LocalParagraphUI,LocalParagraphMediator>(UILayer.BASE_LAYER, true);
            }
        }
    }
}

/*
 * Shows the game-over panel and plays its sound when it is built. It fills the panel's rank and
 * score from "Battle.OVerInfo". Continue opens the ranking screen and then broadcasts the sorted
 * players' end info.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace FishRun
{
    public class GameOverMediator : PureMVC.Patterns.Mediator
    {
        public new const string NAME = "GameOverMediator";
        private GameOverUI _ui;
        public GameOverMediator(UIBase viewComponent) : base(NAME, viewComponent)
        {
            _ui = viewComponent as GameOverUI;
            _ui.InitUI();
            _ui.BindButtons(this, new string[] { "ContinueBtn" });
            MonoSingleton<AudioManager>.instance.PlayEffect(AudioEnum.CharaterAudio_GameOver);
           
        }

        public override System.Collections.Generic.IList<string> ListNotificationInterests()
        {
            var lists = new System.Collections.Generic.List<string>(); 
            lists.Add("Battle.OVerInfo");
            return lists;
        }

        public override void HandleNotification(PureMVC.Interfaces.INotification notification)
        {
            if (notification.Name == "Battle.OVerInfo")
            {
                BattleEndInfoVO vo = notification.Body as BattleEndInfoVO;
                // Checks that the view still exists before writing to it.
                if (_ui)
                {
                    _ui.SetRank(vo.rank);
                    _ui.SetScore(vo.score);
                }
            }
        }

        private void OnClickContinueBtn(PointerEventData data)
        {

            // The ranking screen's mediator builds its own rows from BattleProxy as soon as it is
            // shown. After that, the same players are sent again as a BattleEndInfoVO list.
            UIManager.Show<GameEndRankUI, GameEndRankMediator>(UILayer.BASE_LAYER, true);
            var battleProxy = AppFacade.RetrieveProxy<BattleProxy>(); 
            var battleVo  = battleProxy.SortPlayers.ConvertAll(r=> new BattleEndInfoVO() { rank = r.Rank, score= r.Score, name=r.PlayerName, killCount=r.KillCount,awardScore = r.ParagraphAwardScore });
            SendNotification("Battle.EndRankInfo",battleVo);
        }
    }
}

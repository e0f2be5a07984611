/*
 * Shows one end-of-match ranking row with rank, name, kills, score and award score. It also shows
 * a rank background sprite, and a background highlight for the local player. InitUI must run
 * before SetData.
 */
using UnityEngine;
using UnityEngine.UI;

namespace FishRun
{
    public class GameEndRankItem : UIBase
    {
        public new const string RESOURCE_NAME = "GameEndRankItem";
        const string bgIconPar = "jiesuan_star_";

        private BattleEndInfoVO vo;
        private Text rankText;
        private Text nameText;
        private Text killText;
        private Text scoreText;
        private Text awardScoreText;
        private Image rankBg;
        private Image bg;

        public GameEndRankItem()
        {
        }

        public override void InitUI()
        {
            rankText = GetCom<Text>("Rank");
            nameText = GetCom<Text>("Name");
            killText = GetCom<Text>("Kill");
            scoreText = GetCom<Text>("Score");
            awardScoreText = GetCom<Text>("AwardScore");
            rankBg = GetCom<Image>("RankBg");
            bg = GetComponent<Image>();
        }

        public void SetData(BattleEndInfoVO info)
        {
            vo = info;
            ShowData();
        }

        void ShowData()
        {
            if(vo != null)
            {
                // Rank icons are capped at 4. For example, rank 7 loads the sprite ending in 4,
                // while the text still shows 7.
                var rank = vo.rank >= 4 ? 4 : vo.rank;
                rankBg.sprite = ResourcesMgr.LoadSprite($"Textures/GameEnd/{bgIconPar}{rank}");
                rankText.text = vo.rank.ToString();
                nameText.text = vo.name;
                killText.text = vo.killCount.ToString();
                scoreText.text = vo.score.ToString();
                awardScoreText.text = vo.awardScore.ToString();
                // The background image is on only for the local player's row, if the row has an
                // Image component.
                if (bg) bg.enabled = vo.isLocal;
            }
        }

    }
}

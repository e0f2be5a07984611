/*
 * A score-board row for one battle player: SetData keeps the player, and ResetScore copies score,
 * name and rank into the texts, coloring them yellow for the local player and white for others.
 */
using UnityEngine;
using UnityEngine.UI;

namespace FishRun
{
    public class PlayerScoreItem : UIBase
    {
        public new const string RESOURCE_NAME = "PlayerScoreItem";
        private Text scoreText;
        private Text rankText;
        private Text nameText;
        /// <summary>
        /// UI 界面关联的玩家数据，当分数发生改变的时候会主动更新界面
        /// </summary>
        private BattlePlayer player;
        private GameObject bg;
        private Image rankBg;

        public override void InitUI()
        {
            scoreText = GetCom<Text>("Score");
            rankText = GetCom<Text>("rank");
            nameText = GetCom<Text>("Name");
            bg = GetObj("Bg");
            rankBg = GetCom<Image>("rankBg");
        }
        /// <summary>
        /// 为对战界面的玩家数据设置当前界面关联
        /// </summary>
        /// <param name="player"></param>
        public void SetData(BattlePlayer player)
        {
            // Stored so that later ResetScore calls can redraw from the same player without it
            // being passed again.
            this.player = player;
            ResetScore();
        }
        /// <summary>
        /// 刷新当前界面的最新分数信息
        /// </summary>
        public void ResetScore()
        {
            // Nothing is written before SetData supplies a player or when the Score text was not
            // found, so callers may refresh at any time.
            if (player != null && scoreText)
            {
                scoreText.text = player.Score.ToString();
                nameText.text = player.PlayerName;
                rankText.text = player.Rank.ToString();
                SetLocalStatus(player.IsLocal);
                // Each refresh hides the background and the rank background again.
                bg.SetActive(false);
                rankBg.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// 如果分数是自己的设置为黄色
        /// </summary>
        /// <param name="isLocal"></param>
        void SetLocalStatus(bool isLocal)
        {
            scoreText.color = isLocal ? Color.yellow : Color.white;
            nameText.color = isLocal ? Color.yellow : Color.white;
            rankText.color = isLocal ? Color.yellow : Color.white;

        }
    }
}

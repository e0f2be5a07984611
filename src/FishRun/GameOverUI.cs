/*
 * Game-over panel that looks up its Rank and Score text fields in InitUI and writes integers into
 * them as text. InitUI must run before either setter, since both fields are only assigned there.
 */
using Framework.MVVMFrame;
using UnityEngine;
using UnityEngine.UI;

namespace FishRun
{
    public class GameOverUI : UIBase
    {
        public new const string RESOURCE_NAME = "GameOverUI";
        private Text rank;
        private Text score;

        public GameOverUI() : base()
        {

        }
        public override void InitUI()
        {
            rank = GetCom<Text>("Rank");
            score = GetCom<Text>("Score");
        }

        public void SetRank(int rank)
        {
            // Only values from 0 through 9 are written. Any other value logs an error and leaves
            // the current rank text unchanged.
            if(rank<0||rank>9)
            {
                Debug.LogError("rank mast in 1~9,but now is " + rank);
                return;
            }
            this.rank.text = rank.ToString();
        }

        public void SetScore(int score)
        {
            this.score.text = score.ToString();
        }
    }
}

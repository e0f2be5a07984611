/*
 * One leaderboard row: SetData picks a star icon from the rank and a division sprite from the
 * score, marks the local player's row with a background, and writes rank, name and score.
 */
using UnityEngine;
using UnityEngine.UI;

namespace FishRun
{
    public class RankItemUI : UIBase
    {
        public new const string RESOURCE_NAME = "RankItemUI";
        const string IconP = "Textures/Paragraph/{0}";

        private Image _itemBg;
        private Image _scoreImg;
        private Text _rank;
        private Text _name;
        private Text _score;
        private Image _division;

        public override void InitUI()
        {
            _itemBg = GetCom<Image>("ItemBg");
            _scoreImg = GetCom<Image>("ScoreImg");
            _rank = GetCom<Text>("RankText");
            _name = GetCom<Text>("Name");
            _score = GetCom<Text>("Score");
            _division = GetCom<Image>("Division");
        }

        public void SetData(RankVo data)
        {
            Sprite sprite = ResourcesMgr.LoadSprite(GetStarPath(data.rank));
            // The star image is shown only when a sprite loads for the rank's path.
            _scoreImg.gameObject.SetActive(sprite != null);
            _scoreImg.sprite = sprite;
            _division.sprite = ResourcesMgr.GetDivisionSprite(data.score);
            _itemBg.gameObject.SetActive(data.isLocal);
            // A rank of zero or less is shown as "_" instead of a number.
            if (data.rank <= 0)
                _rank.text = "_";
            else
                _rank.text = data.rank.ToString();
            _name.text = data.name;
            _score.text = data.score.ToString();
        }

        string GetStarPath(int rank)
        {
            // Ranks 1, 2 and 3 each get their own star, ranks 4 to 10 share one, and any other
            // rank gets null; for example, rank 7 gives "Textures/Paragraph/BluelStar".
            if (rank == 1) return string.Format(IconP, "GoldStar");
            else if (rank == 2) return string.Format(IconP, "SilverStar");
            else if (rank == 3) return string.Format(IconP, "BronzeStar");
            else if (rank >= 4 && rank <= 10) return string.Format(IconP, "BluelStar");
            return null;
        }
    }
}

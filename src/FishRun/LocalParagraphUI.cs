/*
 * Renders the tier result screen that LocalParagraphMediator drives. It shows a division image,
 * five star images switched between two loaded sprites, a progress slider that can be hidden, and
 * a message and button label chosen from the DivisionStatus. InitUI must run first, because it
 * looks up every widget by child name and loads the star sprites.
 */
using UnityEngine;
using Framework.MVVMFrame;
using UnityEngine.UI;
using System.Collections.Generic;

namespace FishRun
{
    public class LocalParagraphUI : UIBase
    {
        public new const string RESOURCE_NAME = "LocalParagraphUI";
        private Slider _paragraphSlider;
        private Text _congratulationText;
        private Text _btnText;
        private Image _division;
        private List<Image> _stars;
        private Sprite[] starSpr = new Sprite[2];

        public LocalParagraphUI() : base()
        {

        }
        public override void InitUI()
        {
            _division = GetCom<Image>("Division");
            _paragraphSlider = GetCom<Slider>("ParagraphSlider");
            _congratulationText = GetCom<Text>("Congratulation");
            _btnText = GetCom<Text>("BtnText");
            _stars = new List<Image>();
            for (int i = 1; i <= 5; i++)
            {
                Image star = GetCom<Image>("Star" + i);
                _stars.Add(star);
            }
            starSpr[0] = ResourcesMgr.LoadSprite("Textures/GameEnd/jiesuan_star_a1");
            starSpr[1] = ResourcesMgr.LoadSprite("Textures/GameEnd/jiesuan_star_a2");
        }

        public void ShowDivision(Sprite sp)
        {
            // A null sprite or a missing image leaves the current division art in place.
            if(sp!=null && _division!=null)
            {
                _division.sprite = sp;
            }
        }

        public void ShowStars(int starCount)
        {
            for(int i=0;i<_stars.Count;i++)
            {
                // Lights the first starCount stars. For example, 5 lights all of them, as the
                // mediator does for maxUpgrade.
                _stars[i].sprite = (starCount > i) ? starSpr[0] : starSpr[1];
            }
        }
        public void SetSlider(float value)
        {
            if (_paragraphSlider)
            {
                // Reactivates the slider in case HideSlider ran earlier.
                _paragraphSlider.gameObject.SetActive(true);
                _paragraphSlider.value = value;
            }
        }

        public void HideSlider()
        {
            if (_paragraphSlider)
            {
                _paragraphSlider.gameObject.SetActive(false);
            }
        }

        public void SetCongratulation(int score,DivisionStatus status,string curDivision)
        {
            if(_congratulationText)
            {
                // maxUpgrade shows a fixed text, and the two score states show the gained score.
                // Any other status, such as UpgradeDivision, shows the congratulation with
                // curDivision.
                if (status == DivisionStatus.maxUpgrade)
                {
                    _congratulationText.text = "您已经打到了最高段位";
                }
                else if (status == DivisionStatus.OnlyGainScore || status == DivisionStatus.GainScore)
                {
                    _congratulationText.text = string.Format("获得 {0} 段位积分", score);
                }
                else
                {
                    _congratulationText.text = string.Format("恭喜, 提升到{0}", curDivision);
                }
            }
        }

        public void SetBtnStatus(DivisionStatus status)
        {
            // OnlyGainScore and UpgradeDivision get the return-to-lobby label. Any other status,
            // including GainScore and maxUpgrade, gets the continue label.
            if (status == DivisionStatus.OnlyGainScore || status == DivisionStatus.UpgradeDivision)
            {
                _btnText.text = "返回大厅";
            }
            else
            {
                _btnText.text = "继续";
            }
        }
    }
}

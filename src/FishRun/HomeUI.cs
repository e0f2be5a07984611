/*
 * Holds the home screen widgets, looked up by child name in InitUI, and exposes setters that
 * HomeMediator calls to show tier progress, division art, stars, name, player ID and tips. Most
 * setters check their widget first and do nothing when the lookup found none. ShowStars depends on
 * the five star images and the two sprites loaded in InitUI. InitUI must run before any setter,
 * since most fields are assigned only there.
 */
using UnityEngine;
using Framework.MVVMFrame;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections.Generic;

namespace FishRun
{
    public class HomeUI : UIBase
    {
        public new const string RESOURCE_NAME = "HomeUI";
        private GameObject _matching;
        private GameObject _playerPartial;
        private GameObject _touristPartial;
        private GameObject _rigisterBtn;
        private GameObject _rankBtn;

        private Text _touristName;
        private Text _paragraphName;
        private InputField _nameInput;
        private Slider _paragraphSlider;

        private DelayHide _delayHide;
        private UnityAction<string> _nameCall;

        private Image _divisionImg;
        private Text _divisionScore;
        private List<Image> _stars;
        private Sprite[] starSpr = new Sprite[2];
        public HomeUI()
        {
            
        }
        public override void InitUI()
        {
            _matching = GetObj("Matching");
            // Hides the matching indicator as soon as it is found, so the screen opens without it.
            SetMatching(false);
            _playerPartial = GetObj("PlayerPartial");
            _touristPartial = GetObj("TouristPartial");
            _touristName = GetCom<Text>("TouristName");
            _paragraphName = GetCom<Text>("paragraphName");
            _nameInput = GetCom<InputField>("NameInput");
            _paragraphSlider = GetCom<Slider>("ParagraphSlider");
            _delayHide = GetCom<DelayHide>("Tips");
            _rigisterBtn = GetObj("RigisterBtn");
            _rankBtn = GetObj("RankBtn");


            _divisionImg = GetCom<Image>("DivisionImg");
            _divisionScore = GetCom<Text>("DivisionScore");
            _stars = new List<Image>();
            // Looks up the images named Star1 to Star5 in order, so index i in ShowStars is star
            // i+1.
            for (int i = 1; i <= 5; i++)
            {
                _stars.Add(GetCom<Image>("Star" + i));
            }
            starSpr[0] = ResourcesMgr.LoadSprite("Textures/Paragraph/lightStar_min");
            starSpr[1] = ResourcesMgr.LoadSprite("Textures/Paragraph/darkStar_mini");
        }

        public void ShowTips(string text)
        {
            // Only writes the text and clears Hide. Hiding it again is left to the DelayHide
            // component.
            if (_delayHide)
            {
                _delayHide.Hide = false;
                _delayHide.TextContent = text;
            }
        }
        public void SetMatching(bool visible)
        {
            if (_matching != null)
            {
                _matching.SetActive(visible);
            }
        }
        /// <summary>
        /// Maps the score onto the slider between the tier bounds and writes value-min over
        /// max-min. For example, min 1000, max 1500 and value 1200 give 200/500.
        /// </summary>
        public void SetParagraph(int min,int max,int value,string paragraph)
        {
            if(_paragraphSlider)
            {
                _paragraphSlider.minValue = min;
                _paragraphSlider.maxValue = max;
                _paragraphSlider.value = value;
                // With equal bounds reached by the score, the slider value sits at maxValue.
                // Dropping minValue to 0 then draws a full bar instead of an empty range.
                if(min==max && value>=min)
                {
                    _paragraphSlider.minValue = 0;
                    paragraph = "MAX";
                }
                
            }
            if (_divisionScore)
            {
                _divisionScore.text = string.Format("{0}/{1}", value - min, max - min);
            }
        }

        public void SetDivisionImage(Sprite sp)
        {
            if (sp == null || _divisionImg == null)
                return;
            _divisionImg.sprite = sp;
        }

        public void ShowStars(int starCount)
        {
            for (int i = 0; i < _stars.Count; i++)
            {
                // Lights the first starCount images. For example, 3 lights Star1 to Star3 and
                // darkens Star4 and Star5. Counts above 5 light all of them, and 0 or less light
                // none.
                _stars[i].sprite = (starCount > i) ? starSpr[0] : starSpr[1];
            }
        }

        public void SetInputName(string name)
        {
            if (_nameInput)
            {
                _nameInput.text = name;
            }
        }

        public LoginType SetPartial()
        {
            // An unset key defaults to tourist login. Any stored text that is not a LoginType
            // member makes Enum.Parse throw.
            string typeStr = PlayerPrefs.GetString("LoginTypeKey");
            if (string.IsNullOrEmpty(typeStr))
                typeStr = LoginType.TouristLogin.ToString();
            return (LoginType)System.Enum.Parse(typeof(LoginType),typeStr);
        }

        public void SetNameCall(UnityAction<string> call)
        {
            this._nameCall = call;
            if(this._nameInput)
            {
                // Each call adds another listener to onEndEdit without removing earlier ones. The
                // callback is also kept in _nameCall.
                _nameInput.onEndEdit.AddListener(call);
            }
        }

        internal void SetPlayerName(string name)
        {
            if (_paragraphName)
            {
                _paragraphName.text = name;
            }
        }

        internal void SetPlayerID(int id)
        {
            if(_paragraphName)
            {
                // Writes to the same text as SetPlayerName, so whichever runs later wins. D6
                // zero-pads the ID, so 42 becomes "ID: 000042".
                _paragraphName.text = string.Format("ID: {0:D6}", id);
            }
        }
    }
}

/*
 * Short-lived text tip that fades out and hands itself back to UIManager. ShowTips sets its text,
 * colour and size; Update then counts down from 2 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

namespace FishRun
{
    public class TipsUI : UIBase
    {
        public const string RESOURCE_NAME = "TipsUI";

        private Image _bg;
        private Text _content;

        /// <summary>
        /// Seconds left before recycling. It is reset only in InitUI.
        /// </summary>
        private float time = 2;

        public TipsUI() { }

        public override void InitUI()
        {
            base.InitUI();
            _bg = GetCom<Image>(RESOURCE_NAME);
            _content = GetCom<Text>("Content");
            time = 2;
        }

        public void ShowTips(string content, Color color, int size)
        {
            _content.text = content;
            _content.color = color;
            _content.fontSize = size;
        }

        void Update()
        {
            time -= Time.deltaTime;
            // The tip stays fully opaque for the first second, then its alpha follows the
            // remaining time. For example, with 0.4 s left the alpha is 0.4, overriding the alpha
            // passed to ShowTips.
            if(time < 1.0f)
            {
                Color temp = _content.color;
                temp.a = time;
                _content.color = temp;

                // Once the countdown passes zero, the tip is returned to UIManager's tip handling.
                if(time < 0)
                {
                    UIManager.RecycleOneTip(this);
                }
            }
        }
    }
}

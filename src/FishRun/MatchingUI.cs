/*
 * Shows the matching screen with a looping dots animation: ShowMatchingText activates the object
 * and restarts a single coroutine that rewrites the label every 0.6 seconds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace FishRun
{
    public class MatchingUI : UIBase
    {
        public const string RESOURCE_NAME = "MatchingUI";
        private GameObject cancelObj;
        private Text _matching;
        private Coroutine Handle;
        public override void InitUI()
        {
            base.InitUI();
            cancelObj = GetObj("CancelBtn");
            _matching = GetCom<Text>("Matching");
        }
        public void SetCancelBtn(bool active)
        {
            if (cancelObj)
            {
                cancelObj.SetActive(active);
            }
        }
        public void ShowMatchingText()
        {
            gameObject.SetActive(true);
            if (Handle != null)
            {
                // Stopping the earlier loop keeps a second call from running two animations on one
                // label.
                StopCoroutine(Handle);
            }
            Handle = StartCoroutine(ShowLoading());
        }
        IEnumerator ShowLoading()
        {
            var count = 0;
            while (true)
            {
                // count cycles 0, 1, 2, giving one, two and then three dots after the base text,
                // so one full cycle takes 1.8 seconds.
                count = count % 3;
                var text = "匹配中";
                for (var i = 1; i <= count + 1; i++)
                {
                    text += ".";
                }
                if (_matching)
                {
                    _matching.text = text;
                }
                yield return new WaitForSeconds(0.6f);
                count++;
            }
        }
    }
}

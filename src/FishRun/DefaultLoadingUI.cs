/*
 * Loading-screen view. InitUI finds the background image and text, ShowLoadingImage swaps in a
 * sprite from Textures/Loading, and ShowLoadingText activates the object and runs a coroutine that
 * cycles the dots. Call InitUI first; otherwise the null checks leave the image and text
 * unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace FishRun
{
    public class DefaultLoadingUI : UIBase
    {
        new public const string RESOURCE_NAME = "DefaultLoading";

        private Image loadingImg;
        private Text loadingText;
        /// <summary>
        /// Holds the running dots coroutine so a repeat ShowLoadingText stops it before starting
        /// another, keeping only one animation alive.
        /// </summary>
        private Coroutine Handle;

        public DefaultLoadingUI()
        {
        }

        public override void InitUI()
        {
            loadingImg = GetCom<Image>("Bg");
            loadingText = GetCom<Text>("LoadingText");
        }

        public void ShowLoadingImage(int index)
        {
            if (loadingImg)
            {
                string path = string.Format("Textures/Loading/loading_{0}", index);
                Sprite sprite = ResourcesMgr.LoadSprite(path);
                // If no sprite loads, the current image is kept.
                if (sprite)
                {
                    loadingImg.sprite = sprite;
                }
            }
        }

        public void ShowLoadingText()
        {
            gameObject.SetActive(true);

            if (Handle != null)
                StopCoroutine(Handle);

            Handle = StartCoroutine(ShowLoading());
        }

        IEnumerator ShowLoading()
        {
            int count = 0;
            while (true)
            {
                // Wraps count to 0..2, giving "Loading.", "Loading..", "Loading..." and then one
                // dot again, changing every 0.4 seconds.
                count = count % 3;
                string text = "Loading";
                for (int i = 1; i <= count + 1; i++)
                {
                    text += ".";
                }
                if (loadingText)
                {
                    loadingText.text = text;
                }
                yield return new WaitForSeconds(0.4f);
                count++;
            }
        }
    }
}

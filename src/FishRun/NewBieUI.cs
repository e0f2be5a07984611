using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace FishRun
{
    /// <summary>
    /// Tutorial overlay view. It holds a mask around a target, a typewriter dialog, an image tip
    /// and a shield layer.
    /// </summary>
    public class NewBieUI : UIBase
    {
        public const string RESOURCE_NAME = "NewBieUI";
        private GuidanceMask _guidanceMask;
        private GameObject _dialogLayer;
        private Image _leftImg;
        // The detail of the story
        private Text _content;
        // A title of the story
        private Text _title;
        private string _dialogContent;
        private float _letterPause;
        private Image _notice;
        private Coroutine _handle;

        private GameObject _NewbieTip;
        private GameObject _shieldLayer;
        private Image _tipSpr;
        // The detail of the tips
        private Text _tipContent;
        // A title of the tips
        private Text _tipTitle;

        private bool _isMaskContinue;
        private System.Action _maskEndCallback;
        // A flag to check if the dialog detail is done 
        private bool _isDialogShowOver;
        // A object to give a penetrate for press event
        private GuidanceEventPenetrate _eventPenetrate;

        private bool _isCanClickDialog;
        // Counts the dialogs shown, so only the latest dialog's timer unlocks clicks.
        private int _dialogCount;
        private Coroutine _maskHandle;

        public override void InitUI()
        {
            _guidanceMask = GetCom<GuidanceMask>("MaskLayer");
            _eventPenetrate = GetCom<GuidanceEventPenetrate>("MaskLayer");
            _dialogLayer = GetObj("DialogLayer");
            _leftImg = GetCom<Image>("LeftImg");
            _notice = GetCom<Image>("Notice");
            _content = GetCom<Text>("Content");
            _title = GetCom<Text>("Title");

            _shieldLayer = GetObj("ShieldLayer");
            _NewbieTip = GetObj("NewbieTip");
            _tipSpr = GetCom<Image>("TipSprite");
            _tipContent = GetCom<Text>("TipContent");
            _tipTitle = GetCom<Text>("TipTitle");

            // Each character waits 0.1 seconds, so a 30 character line takes about 3 seconds to
            // type.
            _letterPause = 0.1f;

            // Every layer starts hidden until a notification shows it.
            HideDialog();
            HideMask();
            HideTip();

            HideShieldLayer();
        }

        // To open image mask, need strart target position/if it is square/callback
        public void MaskImg(RectTransform target, bool isSquare, System.Action callback, bool isCanTouch)
        {
            _guidanceMask.gameObject.SetActive(true);
            _guidanceMask.SetTarget(target, isSquare);
            _eventPenetrate.SetTarget(target.gameObject, isCanTouch, callback);
            // Mask clicks cannot continue the step until MaskRunDone sets this flag after 2
            // seconds; an earlier mask's wait is stopped.
            _isMaskContinue = false;
            if (_maskHandle != null) StopCoroutine(_maskHandle);
            _maskHandle = StartCoroutine(MaskRunDone());
        }

        // Set 2 seconds to let player to observe the action of tutorial
        private IEnumerator MaskRunDone()
        {
            yield return new WaitForSeconds(2f);
            _maskEndCallback = null;
            _isMaskContinue = true;
            _eventPenetrate.SetHandleTouch(_isMaskContinue);
        }

        public bool IsMaskContinue()
        {
            return _isMaskContinue;
        }

        /// <summary>
        /// Touch handling is turned off and the targets are cleared before the mask is hidden.
        /// </summary>
        public void HideMask()
        {
            if (_maskHandle != null) StopCoroutine(_maskHandle);
            _isMaskContinue = false;
            _eventPenetrate.SetHandleTouch(_isMaskContinue);
            _eventPenetrate.SetTarget(null, false, null);
            _guidanceMask.gameObject.SetActive(false);
            _guidanceMask.SetTarget(null, false);
        }

        public void ShowDialog(string title, string content)
        {
            _dialogLayer.SetActive(true);
            // Use configure initialize title and dialog content
            _title.text = title;
            _dialogContent = content;
            _content.text = string.Empty;
            if (_notice)
                _notice.gameObject.SetActive(false);
            // The previous writer is stopped so two coroutines never append to the same text.
            if (_handle != null) StopCoroutine(_handle);
            _handle = StartCoroutine(OnStartWriter());
            _isDialogShowOver = false;
            _isCanClickDialog = false;
            // Dialog clicks are ignored until this dialog's timer fires, so a fast tap cannot
            // advance right away.
            int dialog = ++_dialogCount;
            TimeTaskManager.AddTimer(1500, 0, () =>
            {
                if (dialog == _dialogCount)
                    _isCanClickDialog = true;
            });
        }

        // Use async to show words in dialog
        private IEnumerator OnStartWriter()
        {
            // When typing finishes on its own, it leaves the same state as ShowDialogOver: the
            // full text, the notice shown and the flag set.
            foreach (char letter in _dialogContent.ToCharArray())
            {
                _content.text += letter;
                yield return new WaitForSeconds(_letterPause);
            }

            OnEndWriter();
            _handle = null;
            _isDialogShowOver = true;
        }

        private void OnEndWriter()
        {
            // if not end, the notice object not to show
            if (_notice)
                _notice.gameObject.SetActive(true);
        }

        public void HideDialog()
        {
            _dialogLayer.SetActive(false);
        }

        public bool IsDialogShowOver()
        {
            return _isDialogShowOver;
        }

        public bool IsCanClickDialog()
        {
            return _isCanClickDialog;
        }

        // To show all of the words in the dialog
        public void ShowDialogOver()
        {
            // Stops typing, shows the whole text at once and marks the dialog as finished.
            if (_handle != null)
            {
                StopCoroutine(_handle);
            }
            _handle = null;
            _isDialogShowOver = true;
            _content.text = _dialogContent;
            OnEndWriter();
        }

        // To show tips
        public void ShowTips(Sprite sp, string title, string content)
        {
            _NewbieTip.SetActive(true);
            _tipSpr.sprite = sp;
            // Native size is applied only when a sprite is set. A null sprite keeps the current
            // size.
            if (_tipSpr.sprite != null)
                _tipSpr.SetNativeSize();
            _tipTitle.text = title;
            _tipContent.text = content;
        }

        public void HideTip()
        {
            _NewbieTip.SetActive(false);
        }

        public void ShowShieldLayer()
        {
            _shieldLayer.SetActive(true);
        }

        public void HideShieldLayer()
        {
            _shieldLayer.SetActive(false);
        }
    }
}

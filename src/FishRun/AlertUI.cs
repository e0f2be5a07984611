/*
 * Holds the alert dialog's widgets and the callback for whichever button mode was shown last.
 * AlertMediator reads okAction or resultAction when a button is clicked.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace FishRun
{
    public class AlertUI : UIBase
    {
        public new const string RESOURCE_NAME = "AlertUI";
        /// <summary>
        /// Set only by ShowWithOneBtn; it runs on confirm with no arguments.
        /// </summary>
        public Action okAction;
        /// <summary>
        /// Set only by ShowWithTwoBtn; it gets true for confirm and false for cancel.
        /// </summary>
        public Action<bool> resultAction;
        private GameObject confirmBtn;
        private GameObject cancelBtn;
        private Text titleTxt;
        private Text tipTxt;
        private Text confirmTxt;
        private Text cancelTxt;

        public AlertUI()
        {
        }

        public Text TipTxt
        {
            get { return tipTxt; }
        }

        /// <summary>
        /// Clears resultAction so that a two-button callback left over from the last use cannot
        /// fire.
        /// </summary>
        public void ShowWithOneBtn(string title, string tips, Action action, string confirm)
        {
            titleTxt.text = title;
            tipTxt.text = tips;
            confirmTxt.text = confirm;
            this.okAction = action;
            this.resultAction = null;
            // In one-button mode the cancel button is hidden, so only confirm can close the
            // dialog.
            cancelBtn.SetActive(false);
        }

        public void ShowWithTwoBtn(string title, string tips, Action<bool> action, string confirm, string cancel)
        {
            titleTxt.text = title;
            tipTxt.text = tips;
            confirmTxt.text = confirm;
            cancelTxt.text = cancel;
            // Clearing okAction means confirm in two-button mode reports only through
            // resultAction(true).
            this.okAction = null;
            this.resultAction = action;
            cancelBtn.SetActive(true);
        }

        /// <summary>
        /// Must run before either Show method, because those write to the Text fields found here.
        /// </summary>
        public override void InitUI()
        {
            confirmBtn = GetObj("BtnConfirm");
            cancelBtn = GetObj("BtnCancel");
            titleTxt = GetCom<Text>("TxtTitle");
            tipTxt = GetCom<Text>("TxtTip");
            confirmTxt = GetCom<Text>("ConfirmText");
            cancelTxt = GetCom<Text>("CancelText");
        }
    }
}

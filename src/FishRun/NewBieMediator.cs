/*
 * Connects the tutorial overlay to the tutorial steps. Notifications from the step flow show or
 * hide the dialog, mask, tip and shield layers of NewBieUI, using the step config's Condition and
 * Content as their data. Player clicks on those layers ask NewBieController to move to the next
 * step, some only once the UI reports that the current element may be continued. The End
 * notification submits the battle end and sets the game state to GameOver, and a confirmed skip
 * sends that same notification.
 */
namespace FishRun
{
    using System;
    using System.Collections.Generic;
    using Config;
    using PureMVC.Interfaces;
    using PureMVC.Patterns;
    using UnityEngine;
    using UnityEngine.EventSystems;

    public class NewBieMediator : Mediator
    {
        private NewBieUI _ui;
        public new const string NAME = "NewBieMediator";
        private static Action<bool> close;
        private static Action removed;

        public NewBieMediator(UIBase viewComponent) : base(NAME, viewComponent)
        {
            _ui = (NewBieUI)viewComponent;
            _ui.InitUI();
            _ui.BindButtons(this, new string[] { "DialogLayer", "Tip", "TipBg", "Skip" }, "OnClick");
        }

        private void OnClickDialogLayer(PointerEventData e)
        {
            // The first click while the text is still typing only completes the text; after that,
            // a click advances only once the dialog's delay has passed.
            if (!_ui.IsDialogShowOver())
                _ui.ShowDialogOver();
            else if (_ui.IsCanClickDialog())
                NewBieController.Instance.MoveToNextNewBieStep();
        }

        private void OnClickTipBg(PointerEventData e)
        {
            NewBieController.Instance.MoveToNextNewBieStep();
        }

        private void OnClickTip(PointerEventData e)
        {
            NewBieController.Instance.MoveToNextNewBieStep();
        }

        private void OnClickMaskLayer(PointerEventData e)
        {
            // Mask clicks count only after the mask's wait has finished.
            if (_ui.IsMaskContinue())
                NewBieController.Instance.MoveToNextNewBieStep();
        }

        private void OnClickSkip(PointerEventData e)
        {
            // Skipping needs confirmation. Only a "yes" answer sends the tutorial completion and
            // ends the tutorial battle as the End step does.
            new AlertBox().Alert("提示", "确定要跳过新手教程吗？", (b) =>
            {
                if (b)
                {
                    NewBieController.Instance.SendCompleteNewbie();
                    AppFacade.SendNotification(NotificationConst.NewBie_End);
                }
            });
        }

        public override IList<string> ListNotificationInterests()
        {
            var list = new List<string>();
            list.Add("NewBie.MaskBtn");
            list.Add("NewBie.ShowDialog");
            list.Add("NewBie.HideDialog");
            list.Add("NewBie.HideMask");
            list.Add("NewBie.ShowTips");
            list.Add("NewBie.HideTips");
            list.Add("NewBie.HideShield");
            list.Add("NewBie.ShowShield");
            list.Add("NewBie.End");
            return list;
        }

        public override void HandleNotification(INotification notification)
        {
            string notifyName = notification.Name;
            switch (notifyName)
            {
                case "NewBie.MaskBtn":
                    NewBieConfig newBieConfigMask = notification.Body as NewBieConfig;
                    // Condition holds the name of the scene object to highlight; the mask's
                    // callback moves to the next step, and touch passes through only when that
                    // name is "Speed".
                    GameObject targetGo = GameObject.Find(newBieConfigMask.Condition);
                    _ui.MaskImg(targetGo.transform as RectTransform, false, () =>
                    {
                        NewBieController.Instance.MoveToNextNewBieStep();
                    }, newBieConfigMask.Condition == "Speed");
                    break;
                case "NewBie.ShowDialog":
                    NewBieConfig newBieConfigDialog = notification.Body as NewBieConfig;
                    _ui.ShowDialog(newBieConfigDialog.Condition, newBieConfigDialog.Content);
                    break;
                case "NewBie.ShowTips":
                    NewBieConfig newBieConfigTips = notification.Body as NewBieConfig;
                    Sprite sp = ResourcesMgr.Load<Sprite>(newBieConfigTips.Condition);
                    // Content is split on '#': "A#B" gives title A and text B, while a value with
                    // no '#' gives an empty title and the whole value as text; any parts after the
                    // second are dropped.
                    string[] contents = newBieConfigTips.Content.Split('#');
                    if (contents.Length >= 2)
                        _ui.ShowTips(sp, contents[0], contents[1]);
                    else
                        _ui.ShowTips(sp, string.Empty, contents[0]);
                    break;
                case "NewBie.HideDialog":
                    _ui.HideDialog();
                    break;
                case "NewBie.HideMask":
                    _ui.HideMask();
                    break;
                case "NewBie.HideTips":
                    _ui.HideTip();
                    break;
                case "NewBie.ShowShield":
                    _ui.ShowShieldLayer();
                    break;
                case "NewBie.HideShield":
                    _ui.HideShieldLayer();
                    break;
                case "NewBie.End":
                    AppFacade.SendNotification("Battle.SubmitEndBattle");
                    Contexts.sharedInstance.status.ReplaceGameState(GameState.GameOver);
                    break;
            }
        }
    }
}

using UnityEngine;
using UnityEngine.EventSystems;

namespace FishRun
{
    public class AlertMediator : PureMVC.Patterns.Mediator
    {
        public new const string NAME = "AlertMediator";
        private AlertUI _view;
        private bool _canUpdate;

        /// <summary>
        /// InitUI must run before BindButtons and before either Show method, because both read the
        /// fields that InitUI fills.
        /// </summary>
        public AlertMediator(UIBase viewComponent) : base(NAME, viewComponent)
        {
            _view = viewComponent as AlertUI;
            _view.InitUI();
            _view.BindButtons(this, new string[] { "BtnConfirm", "BtnCancel" });
        }

        public override void OnRemove()
        {
            base.OnRemove();
        }

        /// <summary>
        /// okAction is set only in one-button mode and resultAction only in two-button mode, so at
        /// most one of them fires. The dialog closes first, so a callback may show the next alert.
        /// </summary>
        public void OnClickBtnConfirm(PointerEventData data)
        {
            var okAction = _view.okAction;
            var resultAction = _view.resultAction;
            UIManager.Close<AlertUI>();
            if(okAction != null)
            {
                okAction();
            }
            if( resultAction != null)
            {
                resultAction(true);
            }
        }
        /// <summary>
        /// Cancel reports false to resultAction; in one-button mode the cancel button is hidden.
        /// </summary>
        public void OnClickBtnCancel(PointerEventData data)
        {
            var resultAction = _view.resultAction;
            UIManager.Close<AlertUI>();
            if (resultAction != null)
            {
                resultAction(false);
            }
        }
    }
}

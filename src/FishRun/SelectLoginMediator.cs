/*
 * Login-choice screen: each of its two buttons opens its own login panel on the base layer and
 * then closes this screen.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine.EventSystems;
using AutoGen;
using Framework.Network;

namespace FishRun
{
    public class SelectLoginMediator : Mediator
    {
        public new const string NAME = "SelectLoginMediator";

        private SelectLoginUI _ui;

        public SelectLoginMediator(UIBase viewComponent) : base(NAME, viewComponent)
        {
            _ui = (SelectLoginUI)viewComponent;
            _ui.InitUI();
            // With the "OnClick" prefix, the button names map to the OnClickTouristBtn and
            // OnClickPhoneNumberBtn handlers below. Renaming one side breaks the binding.
            _ui.BindButtons(this, new string[]{"TouristBtn", "PhoneNumberBtn"}, "OnClick");
        }

        private void OnClickPhoneNumberBtn(PointerEventData data)
        {
            UIManager.Show<RigisterUI, RigisterMediator>(UILayer.BASE_LAYER, true);
            // The next panel is shown before this one closes.
            UIManager.Close<SelectLoginUI>();
        }

        private void OnClickTouristBtn(PointerEventData data)
        {
            UIManager.Show<TouristLoginUI, TouristLoginMediator>(UILayer.BASE_LAYER, true);
            UIManager.Close<SelectLoginUI>();
        }
    }
}

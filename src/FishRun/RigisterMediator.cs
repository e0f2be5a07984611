/*
 * Runs a two-step phone registration. Input listeners keep phoneNumber and verification in step
 * with the two fields. The next-step button sends a code request for a valid number, and the
 * success reply switches to the code step and starts a 60-second countdown. The register button
 * sends the number, code and device id, and a success reply sends Game.EnterGame. Reset clears the
 * fields and returns the screen to the phone step on creation, on back-step and on removal.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine.EventSystems;
using AutoGen;
using Framework.Network;
using System.Text.RegularExpressions;

namespace FishRun
{
    public class RigisterMediator : Mediator
    {
        private string phoneNumber;
        private string verification;
        private RigisterUI _ui;

        public new const string NAME = "RigisterMediator";

        public RigisterMediator(UIBase viewComponent) : base(NAME, viewComponent)
        {
            _ui = (RigisterUI)viewComponent;

            _ui.InitUI();
            _ui.BindButtons(this, new string[] { "RigisterBtn", "BackBtn", "BackStepBtn", "NextStepBtn" }, "OnClick");

            _ui.RigisterInput(PhoneNumberInputCall, VerificationInputCall);

            Reset();

        }
        public override IList<string> ListNotificationInterests()
        {
            List<string> list = new List<string>();
            list.Add("Verification.GetSuccess");
            list.Add("Verification.GetFailed");
            list.Add("Phone.RigisterSuccess");
            list.Add("Phone.RigisterFailed");
            return list;
        }

        public override void HandleNotification(INotification notification)
        {
            string notifyName = notification.Name;
            switch (notifyName)
            {
                case "Verification.GetSuccess":
                    _ui.TelOrOkShow(false);
                    // 60 is the countdown length in seconds, and the phone number is shown on the
                    // code step.
                    _ui.SetVeriText(60, phoneNumber);
                    break;
                case "Verification.GetFailed":
                    _ui.ShowTips("获取验证码失败！");
                    break;
                case "Phone.RigisterSuccess":
                    SendNotification("Game.EnterGame");
                    break;
                case "Phone.RigisterFailed":
                    _ui.ShowTips2("手机号注册失败！");
                    break;
            }

        }

        private void OnClickNextStepBtn(PointerEventData data)
        {
            // Empty here means nothing was typed or the last input did not match the phone
            // pattern.
            if (string.IsNullOrEmpty(phoneNumber))
            {
                _ui.ShowTips("请输入手机号或者手机号格式不对");
                return;
            }
            else
            {
                CSVerificationCode protoMsg = new CSVerificationCode();
                protoMsg.PhoneNumber = phoneNumber;

                NetworkManager.Instance.SendMsgToServer(protoMsg);
            }
        }

        private void OnClickRigisterBtn(PointerEventData data)
        {
            // The code must be exactly 4 characters; any other length shows the tip and sends
            // nothing.
            if (string.IsNullOrEmpty(verification) || verification.Length != 4)
            {
                _ui.ShowTips2("请输入验证码");
                return;
            }
            else
            {
                CSPhoneRigister protoMsg = new CSPhoneRigister();
                protoMsg.PhoneNumber = phoneNumber;
                protoMsg.Verification = verification;
                protoMsg.DeviceId = Assets.Scripts.Framework.Utils.DeviceUtil.DeviceId;

                NetworkManager.Instance.SendMsgToServer(protoMsg);
            }

        }

        private void OnClickBackBtn(PointerEventData data)
        {
            UIManager.Close<RigisterUI>();
            // Going back returns to the login choice screen on the base layer.
            UIManager.Show<SelectLoginUI, SelectLoginMediator>(UILayer.BASE_LAYER, true);
        }

        private void OnClickBackStepBtn(PointerEventData data)
        {
            Reset();
            _ui.TelOrOkShow(true);
        }

        private void PhoneNumberInputCall(string s)
        {
            // Accepts 11 digits that start with 1 followed by a digit from 3 to 9, so 13812345678
            // is kept, while 12812345678 or a 10-digit value clears phoneNumber.
            Regex regex = new Regex(@"^[1][3-9]\d{9}$");
            if (regex.IsMatch(s))
            {
                if (s != phoneNumber)
                {
                    phoneNumber = s;
                }
            }

            else
            {
                phoneNumber = string.Empty;
            }
        }

        private void VerificationInputCall(string s)
        {
            verification = s;

        }

        public override void OnRemove()
        {
            base.OnRemove();
            Reset();
        }

        private void Reset()
        {
            // The inputs are cleared before the fields are nulled, so whatever the change
            // listeners write while clearing is then replaced with null.
            _ui.ResetInput();
            phoneNumber = null;
            verification = null;

            _ui.TelOrOkShow(true);
            _ui.SetVeriText(-1, string.Empty);
            _ui.SetVerifiBtn(false);
        }
    }
}

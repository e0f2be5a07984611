/*
 * View for phone registration. It switches between the phone-number part and the code part,
 * forwards input changes to the mediator's listeners, shows error text in two tip objects and runs
 * the code countdown. SetVeriText arms the countdown, and Update lowers it once per second,
 * showing the remaining seconds until it runs out and clears the text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace FishRun
{
    public class RigisterUI : UIBase
    {
        public new const string RESOURCE_NAME = "RigisterUI";
        /// <summary>
        /// 手机号部分
        /// </summary>
        private GameObject telPartial;
        /// <summary>
        /// OK部分
        /// </summary>
        private GameObject okPartial;

        private GameObject verificationImg;
        private InputField phoneNumberInput;
        private InputField verificationInput;
        private Text verificationText;
        private Text telText;

        /// <summary>
        /// 是否更新验证码显示时间
        /// </summary>
        private bool updateTime;
        /// <summary>
        /// 验证码倒计时
        /// </summary>
        private int checkTime;
        /// <summary>
        /// 验证码显示时间
        /// </summary>
        private float duration;

        private Button verificationBtn;

        /// <summary>
        /// 错误提示
        /// </summary>
        private DelayHide delayTips;
        private DelayHide delayTips2;

        public override void InitUI()
        {
            base.InitUI();

            phoneNumberInput = GetCom<InputField>("PhoneNumberInput");
            verificationInput = GetCom<InputField>("VerificationInput");
            verificationText = GetCom<Text>("VerificationText");
            verificationImg = GetObj("VerificationImg");
            telText = GetCom<Text>("tel");
            verificationBtn = GetCom<Button>("VerificationBtn");
            delayTips = GetCom<DelayHide>("Tips");
            delayTips2 = GetCom<DelayHide>("Tips2");

            telPartial = GetObj("telPartial");
            okPartial = GetObj("RigisterPartial");
        }

        public void RigisterInput(UnityAction<string> phoneInputCall, UnityAction<string> verificationCall)
        {
            // The listeners fire on each text change, including when ResetInput clears the fields.
            phoneNumberInput.onValueChanged.AddListener(phoneInputCall);
            verificationInput.onValueChanged.AddListener(verificationCall);
        }

        public void ResetInput()
        {
            verificationInput.text = string.Empty;
            phoneNumberInput.text = string.Empty;
        }

        public void SetVerifiBtn(bool enable)
        {
            if (verificationBtn)
            {
                verificationBtn.interactable = enable;
            }
        }

        public void ShowTips(string tips)
        {
            // The mediator uses ShowTips for the phone step and ShowTips2 for the code step; each
            // unhides its tip object and sets the text.
            if (delayTips)
            {
                delayTips.Hide = false;
                delayTips.TextContent = tips;
            }
        }

        public void ShowTips2(string tips)
        {
            if (delayTips2)
            {
                delayTips2.Hide = false;
                delayTips2.TextContent = tips;
            }
        }

        /// <summary>
        /// 显示手机号部分或验证码
        /// </summary>
        /// <param name="showTel">是否显示手机号部分</param>
        public void TelOrOkShow(bool showTel)
        {
            // The phone part and the code part are set to opposite states, so only one shows at a
            // time.
            telPartial.SetActive(showTel);
            okPartial.SetActive(!showTel);
        }

        public void SetVeriText(int time, string tel)
        {
            if (telText)
            {
                telText.text = tel;
            }
            if (verificationText)
            {
                // A negative time turns the countdown off; Reset passes -1 to clear it.
                updateTime = time >= 0;
                checkTime = time;
                // duration starts at 1 so the first Update ticks at once: with 60 the text reads
                // 59S on the first frame, then drops by one each second.
                duration = 1;
                ResetVerifiText();
                // Shown only while a countdown is running, after ResetVerifiText hid it.
                verificationImg.SetActive(updateTime);
            }
        }

        private void Update()
        {
            if (updateTime)
            {
                duration += Time.deltaTime;
                if (duration >= 1)
                {
                    checkTime--;
                    // After 0S is shown, the next tick takes checkTime to -1, which stops the
                    // countdown and clears the text and the image.
                    if (checkTime < 0)
                    {
                        updateTime = false;
                        ResetVerifiText();
                        return;
                    }
                    verificationText.text = string.Format("{0}S", checkTime);
                    // Resetting to 0 instead of subtracting 1 drops any leftover frame time, so
                    // each step lasts at least one second.
                    duration = 0;
                }
            }
        }

        private void ResetVerifiText()
        {
            verificationText.text = string.Empty;
            verificationImg.SetActive(false);
        }
    }
}

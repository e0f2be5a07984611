/*
 * Debug panel that writes tuning values into the ConfigManager singleton and mirrors each value
 * into the matching slider's CSlider input field. Start applies the Prm defaults through
 * ResetParam. ResetParam writes the ConfigManager first and then sets each slider from it, so
 * after a reset the sliders show what the config holds. The turn type picker writes straight to
 * the same singleton, while the panel toggle only changes the UI.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Obsolete
{
    public class UIManager : MonoBehaviour
    {
        public Transform toolBoard;
        public Text switchWord;
        public Slider massSlider;
        public Slider forceSlider;
        public Slider speedSlider;
        public Slider turnRateSlider;

        /// <summary>
        /// Starts true, so the first SwitchToolBoard call hides the panel.
        /// </summary>
        bool IsSwitchOn = true;

        // Start is called before the first frame update
        void Start()
        {
            ResetParam();
        }

        // Update is called once per frame
        void Update()
        {

        }

        /// <summary>
        /// Each Update method stores the value in ConfigManager, then echoes it into the CSlider on
        /// the matching slider, which must carry that component.
        /// </summary>
        public void UpdateMass(float mass)
        {
            SingletonMono<ConfigManager>.Instance.mass = mass;
            massSlider.GetComponent<CSlider>().UpdateInputField(mass);
        }

        public void UpdateForce(float force)
        {
            SingletonMono<ConfigManager>.Instance.maxForce = force;
            forceSlider.GetComponent<CSlider>().UpdateInputField(force);
        }

        public void UpdateSpeed(float speed)
        {
            SingletonMono<ConfigManager>.Instance.maxSpeed = speed;
            speedSlider.GetComponent<CSlider>().UpdateInputField(speed);
        }

        public void UpdateTurnRate(float turnRate)
        {
            SingletonMono<ConfigManager>.Instance.maxTurnRate = turnRate;
            turnRateSlider.GetComponent<CSlider>().UpdateInputField(turnRate);
        }

        public void SwitchToolBoard()
        {
            // While on, a call hides the panel and relabels the button to offer reopening it;
            // otherwise it shows the panel again.
            if (IsSwitchOn)
            {
                switchWord.text = "开启配置面板";
                toolBoard.gameObject.SetActive(false);
            }
            else
            {
                switchWord.text = "关闭配置面板";
                toolBoard.gameObject.SetActive(true);
            }

            IsSwitchOn = !IsSwitchOn;
        }

        public void ResetParam()
        {
            SingletonMono<ConfigManager>.Instance.mass = Prm.PlayerMass;
            SingletonMono<ConfigManager>.Instance.maxForce = Prm.PlayerMaxForce;
            SingletonMono<ConfigManager>.Instance.maxSpeed = Prm.PlayerMaxSpeedWithoutBall;
            SingletonMono<ConfigManager>.Instance.maxTurnRate = Prm.PlayerMaxTurnRate;
            massSlider.value = SingletonMono<ConfigManager>.Instance.mass;
            forceSlider.value = SingletonMono<ConfigManager>.Instance.maxForce;
            speedSlider.value = SingletonMono<ConfigManager>.Instance.maxSpeed;
            turnRateSlider.value = SingletonMono<ConfigManager>.Instance.maxTurnRate;
        }

        public void ChooseTurnType(int mode)
        {
            Debug.Log(mode);
            // mode is cast directly to TurnType, so it must be one of the enum's underlying
            // values.
            SingletonMono<ConfigManager>.Instance.turnType = (TurnType)mode;
        }

    }
}

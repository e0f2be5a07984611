/*
 * Shows ping, fps and version text. Ping and fps are coloured white, yellow or red by fixed
 * thresholds.
 */
using Debuger;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace FishRun
{
    public class DebugInfoUI: UIBase
    {
        public new const string RESOURCE_NAME = "DebugInfo";

        private Text fps;
        private Text ping;
        private Text version;

        public DebugInfoUI() 
        {
        }

        public override void InitUI()
        {
            base.InitUI();
            ping = GetCom<Text>("Ping");
            version = GetCom<Text>("Version");
            fps = GetCom<Text>("Fps");
            ping.text = string.Empty;
            // The fps starts at 30, which displays white before the first Game_Fps update arrives.
            SetFps(30);
            version.text = string.Empty;
        }

        public void SetPing(int pingValue)
        {
            ping.text = string.Format("Ping:{0}",pingValue);
            // The colour is white up to 60, yellow from 61 to 199 and red from 200.
            ping.color = pingValue <= 60 ? Color.white : pingValue < 200 ? Color.yellow : Color.red;
        }

        public void SetVersion(string version)
        {
            this.version.text = version;
        }

        public void SetFps(int fpsValue)
        {
            fps.text  = string.Format("Fps:{0}", fpsValue);
            // The colour is white from 20, yellow from 16 to 19 and red at 15 or below.
            fps.color  = fpsValue >= 20  ?Color.white: fpsValue >15? Color.yellow: Color.red;
        }
    }
}

/*
 * Connects the debug overlay to ping and frame-rate notifications. It also shows the config
 * version, read once when the mediator is built. The thresholds for each value are set in
 * DebugInfoUI.
 */
using Debuger;
using UnityEngine;
using UnityEngine.EventSystems;

namespace FishRun
{
    public class DebugInfoMediator : PureMVC.Patterns.Mediator
    {
        public new const string NAME = "DebugInfoMediator";
        private DebugInfoUI _ui;
        /// <summary>
        /// The version is set after InitUI, because InitUI clears the version text.
        /// </summary>
        public DebugInfoMediator(UIBase viewComponent) : base(NAME, viewComponent)
        {
            _ui = viewComponent as DebugInfoUI;
            _ui.InitUI();
            SetGameVersion();
        }

        public override System.Collections.Generic.IList<string> ListNotificationInterests()
        {
            System.Collections.Generic.List<string> lists = new System.Collections.Generic.List<string>();
            lists.Add(NotificationConst.Game_Ping);
            // Game_Fps carries the frame rate as an int and is handled as fps.
            lists.Add(NotificationConst.Game_Fps);
            return lists;
        }

        public override void HandleNotification(PureMVC.Interfaces.INotification notification)
        {
            if (notification.Name == NotificationConst.Game_Ping)
            {
                // Both bodies must be boxed ints. A body of another type throws when it is
                // unboxed.
                int ping = (int)notification.Body;
                _ui.SetPing(ping);
            }
            else if (notification.Name == NotificationConst.Game_Fps)
            {
                int fps = (int)notification.Body;
                _ui.SetFps(fps);
            }
        }

        private void SetGameVersion()
        {
            string version = Singleton<ConfigManager>.Instance.GetVersion();
            _ui.SetVersion(version);
        }
    }
}

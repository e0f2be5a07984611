/*
 * Mediates the server selection screen. On creation it fills GateWayUI with one row per configured
 * IpConfig and preselects one. The Start button resolves the checked row back to its IpConfig and
 * sends that config's address in a Connect.Ready notification. It listens to no notifications, so
 * HandleNotification never receives anything.
 */
using FishRun;
using Framework.MVVMFrame;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace FishRun
{
    public class GateWayMediator : Mediator
    {
        public new const string NAME = "GateWayMediator";

        private GateWayUI _ui;

        public GateWayMediator(UIBase viewComponent) : base(NAME, viewComponent)
        {
            _ui = (GateWayUI)viewComponent;
            _ui.InitUI();
            _ui.BindButtons(this, new string[] { "Start" }, "OnClick");
            InitIPContent();
        }

        public override IList<string> ListNotificationInterests()
        {
            return new List<string>();            
        }

        public override void HandleNotification(INotification notification)
        {
           
        }

        void InitIPContent()
        {
            Dictionary<int, IpConfig> ipConfigs = ConfigManager.Instance.GetIpConfigs();
            int index = 1;
            foreach (int key in ipConfigs.Keys)
            {
                _ui.SetIPItem(ipConfigs[key]);
            }
            // Preselects the row whose config ID is 1, because index is never changed. SetSelectIp
            // ignores the call when no config has that ID.
            if (ipConfigs.Count > 0)
                _ui.SetSelectIp(index);
        }
        private void OnClickStart(PointerEventData e)
        {
            // When no toggle is on this is -1, so the lookup below fails and only an error is
            // logged.
            int ipId = _ui.GetSelectIpConfigID();
            Dictionary<int, IpConfig> ipConfigs = ConfigManager.Instance.GetIpConfigs();
            if(ipConfigs.ContainsKey(ipId))
            {
                string ip = ipConfigs[ipId].Ip;
                SendNotification("Connect.Ready", ip);
            }
            else
            {
                Debug.LogError("Error: cont find The ip!");
            }           
        }
    }
}

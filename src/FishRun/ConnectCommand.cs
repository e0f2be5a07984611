using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Framework.Network;
using Fish;
using AutoGen;

namespace FishRun
{
    class ConnectCommand : SimpleCommand
    {
        private static string _lastIp;

        public override void Execute(INotification notification)
        {
            // The body is the host to connect to. A null body (a retry) reuses the last host; with
            // none yet it falls back to a built-in host chosen by the isDebug flag.
            string ip = (string)notification.Body ?? _lastIp;
            if (ip == null)
            {
                if (GameApp.Instance.isDebug)
                {
                    ip = "203.0.113.10";
                }
                else
                {
                    ip = "release1.gameserver.example";
                }
            }
            _lastIp = ip;
            // The same port is used for every host.
            int port = GameConsts.port;
            Debug.LogFormat(" connect , ip = {0} , port = {1}", ip, port);
            NetworkManager.Instance.Connect(ip, port, System.Net.Sockets.ProtocolType.Tcp);
        }
    }

    class ConnectSuccessCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            TickTaskManager.Instance.AddPingTask();
            Debug.Log("connected!!!!!");
            // PlayerPrefs returns an empty string for a missing key. No stored token shows the
            // login choice; otherwise token login is used.
            string token = PlayerPrefs.GetString("FishLoginTokenKey");
            if (string.IsNullOrEmpty(token))
            {
                UIManager.Show<SelectLoginUI, SelectLoginMediator>(UILayer.BASE_LAYER, true);
            }
            else
            {
                UIManager.Show<TokenLoginUI, TokenLoginMediator>(UILayer.BASE_LAYER, true);
            }
        }

        private void AddDebugInfo()
        {
            UIManager.Show<DebugInfoUI, DebugInfoMediator>(UILayer.SYS_LAYER, false);
            TickTaskManager.Instance.AddFpsTask();
        }
    }

    class ConnectFailedCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            Debug.LogWarning("can't connect server");
            new AlertBox().Alert("警告", "网络未连接!", delegate
            {
                // The retry is sent without a body, so it connects to the host given last.
                SendNotification("Connect.Ready");
            }, "重试");
        }
    }
}

/*
 * First scene. It hooks socket connect and connect-error events to notifications, then checks the
 * client version against a version file downloaded from the resource server. A failed download
 * shows an alert whose button retries the check. A newer remote version shows an alert that quits
 * the app. Otherwise the scene becomes able to activate and either shows the gateway UI or sends
 * Connect.Ready.
 */
using System;
using Framework.Utility;
using Framework.Asset;
using Framework.Directing;
using Framework;
using UnityEngine;
using Framework.Message;
using Framework.Network;
using System.Collections.Generic;

namespace FishRun
{
    public class LoginScene : SceneBase
    {
        /// <summary>
        /// Set only in ConnectToServer, so the scene cannot activate until the version check
        /// passes.
        /// </summary>
        private bool _loaded;

        public LoginScene() { }

        protected override bool canActiveScene
        {
            get{return _loaded;}
        }

        protected override void OnCreate()
        {

            SetHostScene();
        }

        protected override void OnDestroy()
        {

        }

        protected override void OnCreateComplete()
        {
            Singleton<MessageDispatcher>.Instance.RegistMessage(ClientMessage.C_SOCKET_CONNECTED, (obj) => {
                SendNotification("Connect.Success");
            });

            Singleton<MessageDispatcher>.Instance.RegistMessage(ClientMessage.C_SOCKET_CONNECT_ERROR, (obj) => {
                SendNotification("Connect.Failed");
            });

            CheckVersion();
            MonoSingleton<AudioManager>.instance.PlayBg(AudioEnum.BGM_MainBGM, false);
        }

        private void CheckVersion()
        {
            List<byte> versionData = new List<byte>();
            if(Singleton<OSSManager>.Instance.Download("resource/version.conf", out versionData) == false)
            {
                // The retry runs only when the alert button is pressed, so a failing server does
                // not cause an automatic loop.
                new AlertBox().Alert("警告", "无法连接资源服务器，点击确定键重试！", ()=> 
                    {
                        CheckVersion();
                    }, "确定");
            }
            else
            {
                // The file's whole decoded text is used as the remote version string.
                string content = System.Text.Encoding.Default.GetString(versionData.ToArray());
                if (IsNewVersion(content, Application.version)) 
                {
                    string con = "当前最新游戏版本为" + content;
                    con +=  ",请升级客户端！";
                    new AlertBox().Alert("警告",con, () =>
                    {
                        Application.Quit();
                    }, "确定");
                }  
                else
                {
                    ConnectToServer();
                }
            }
        }

        /// <summary>
        /// Compares dotted versions numerically part by part, driven by the remote parts, with
        /// missing local parts counting as 0. Example: remote 1.2.10 against local 1.2.9 returns
        /// true at the third part, while remote 1.2 against local 1.2.5 returns false after two
        /// equal parts. A part that is not an integer makes int.Parse throw.
        /// </summary>
        private bool IsNewVersion(string remote, string local)
        {
            string[] remoteVersion = remote.Split('.');
            string[] localVersion = local.Split('.');
            for (int i = 0; i < remoteVersion.Length; i++)
            {
                int srcVersion = int.Parse(remoteVersion[i]);
                int localversion = i < localVersion.Length ? int.Parse(localVersion[i]) : 0;
                if(srcVersion > localversion)
                {
                    return true;
                }
                if(srcVersion < localversion)
                {
                    return false;
                }
            }
            return false;
        }

        private void ConnectToServer()
        {
            _loaded = true;
            if (GameApp.Instance.isShowGateway)
            { UIManager.Show<GateWayUI, GateWayMediator>(UILayer.BASE_LAYER, true); }
            else
            {
                SendNotification("Connect.Ready");
            }
        }

    }
}

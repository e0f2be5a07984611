using System.Collections.Generic;
using AutoGen;
using FishRun;
using Framework.MVVMFrame;
using Framework.Network;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Assets.Scripts.Framework.Utils;
using UnityEngine;

namespace FishRun
{
    public class LoginMediator : Mediator
    {
        public new const string NAME = "LoginMediator";
        LoginUI _view;

        public LoginMediator(UIBase viewComponent) : base(NAME, viewComponent)
        {
            _view = (LoginUI)viewComponent;
            _view.InitUI();

            CSLogin data = new CSLogin();
            data.Name = DeviceUtil.DeviceId;
            NetworkManager.Instance.SendMsgToServer(data);
        }

        public override IList<string> ListNotificationInterests()
        {
            List<string> list = new List<string>();
            list.Add("Login.LoginSuccess");
            list.Add("Login.LoginFailed");
            return list;
        }
        
        public override void HandleNotification(INotification notification)
        {
            if(notification.Name == "Login.LoginSuccess")
            {
                SendNotification("Game.EnterGame");
            }
            else if(notification.Name == "Login.LoginFailed")
            {
                int code = (int)notification.Body;
                Debug.Log("login failed");
                new AlertBox().Alert("错误", string.Format("游戏登录失败，ErrorCode： {0}", code), (b) =>
                {
#if !UNITY_EDITOR
                    Application.Quit();
#endif
                }, "退出", "取消");
            }         
        }
    }
}

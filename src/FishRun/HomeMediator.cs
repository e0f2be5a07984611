/*
 * Drives the home screen. On creation it fills HomeUI with the player's tier progress, name and ID
 * from UserProxy, and binds six named buttons to the matching OnClick handlers below. Match,
 * create-room and search-room are gated on showName, which SendName keeps only for a name it
 * accepts. Server results arrive as notifications that switch scene, open the matching view,
 * restore a refused name or report a failed match. Registering also consumes RoomProxy.MatchT,
 * showing an alert only when it was InRoom.
 */
using AutoGen;
using Framework.MVVMFrame;
using Framework.Network;
using Framework.Utils;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace FishRun
{
    public class HomeMediator : Mediator
    {
        public new const string NAME = "HomeMediator";
        private HomeUI _ui;
        /// <summary>
        /// Holds the last name that passed SendName's local checks. Null or empty blocks matching
        /// and room actions until a valid name is sent.
        /// </summary>
        string showName;
        LoginType loginType;

        public HomeMediator(UIBase viewComponent) : base(NAME, viewComponent)
        {
            _ui = (HomeUI)viewComponent;
            
            _ui.InitUI();
            _ui.BindButtons(this, new string[]
            {
                "ButtonMatch",
                "LogoutBtn",
                "RenameBtn",
                "RankBtn",
                "CreateRoomBtn",
                "SearchRoomBtn"
            }, "OnClick");
            InitUIData();
        }

        private void InitUIData()
        {
            UserProxy userProxy = AppFacade.RetrieveProxy<UserProxy>();
            // Parses the login type stored in PlayerPrefs, using tourist login when nothing is
            // stored, and keeps it in loginType.
            this.loginType = _ui.SetPartial();
            int curScore = userProxy.PlayerParagraphScore;
            ParagraphVo curVo = userProxy.GetParagraphVo(curScore);
            // GetParagraphVo may return null for a score outside every tier. In that case the
            // slider, label and stars are left unset, but the division sprite is still requested
            // for the score.
            if(curVo!=null)
            {
                _ui.SetParagraph(curVo.min, curVo.max, curScore, string.Format("{0}{1}星",curVo.config.Paragraph,curVo.activeStarCount));
            }
            _ui.SetDivisionImage(ResourcesMgr.GetDivisionSprite(curScore, true));
            if (curVo != null)
                _ui.ShowStars(curVo.activeStarCount);
            string name = userProxy.UserName;
            // showName takes the stored name as it is. An empty stored name therefore still blocks
            // the gated buttons, even though the input shows a generated random name.
            this.showName = userProxy.UserName;
            if (string.IsNullOrEmpty(name))
                name = Framework.Utils.StringUtil.GetRandomName();
            // Finishing an edit in the name field passes the typed text through SendName for its
            // local checks and the rename request.
            _ui.SetNameCall(call => SendName(call));
            _ui.SetInputName(name);
            _ui.SetPlayerID(userProxy.UserId);
        }

        public override void OnRegister()
        {
            base.OnRegister();
            RoomProxy roomProxy = AppFacade.RetrieveProxy<RoomProxy>();
            // Finding InRoom on arrival shows the alert. Resetting MatchT to None afterwards keeps
            // it from showing again on later registrations.
            if(roomProxy.MatchT == MatchType.InRoom)
            {
                new AlertBox().Alert("房主已经解散房间");
            }
            roomProxy.MatchT = MatchType.None;
        }

        void OnClickButtonMatch(PointerEventData e)
        {
            if (string.IsNullOrEmpty(showName))
            {
                _ui.ShowTips("请确认名字是否符合规范");
                return;
            }
            // The server's answer comes back as one of the Room.Matching notifications handled
            // below.
            var data = new CSQuickMatch();
            NetworkManager.Instance.SendMsgToServer(data);
        }

        void OnClickLogoutBtn(PointerEventData e)
        {
            // Confirming closes the home view before opening LogoutUI, whose mediator sends the
            // logout request as soon as it is built. Cancelling does nothing.
            new AlertBox().Alert("警告", "  关闭后，手机注册玩家需要重新通过验证码登录!", (b) =>
            {
                if(b)
                {
                    UIManager.Close<HomeUI>();
                    UIManager.Show<LogoutUI, LogoutMediator>(UILayer.BASE_LAYER, true);
                }
            }, "确定", "取消");
        }

        void OnClickRenameBtn(PointerEventData e)
        {
            // A random name replaces the input and goes straight through SendName. It can still be
            // refused by the length, word or pattern checks.
            string name = Framework.Utils.StringUtil.GetRandomName();
            _ui.SetInputName(name);
            SendName(name);
        }

        private void OnClickRankBtn(PointerEventData e)
        {
            UIManager.Show<RankUI, RankMediator>(UILayer.BASE_LAYER, true);
        }

        private void OnClickCreateRoomBtn(PointerEventData e)
        {
            if (string.IsNullOrEmpty(showName))
            {
                _ui.ShowTips("请确认名字是否符合规范");
                return;
            }
            var data = new CSCreateRoom();
            NetworkManager.Instance.SendMsgToServer(data);
        }

        private void OnClickSearchRoomBtn(PointerEventData e)
        {
            if (string.IsNullOrEmpty(showName))
            {
                _ui.ShowTips("请确认名字是否符合规范");
                return;
            }
            UIManager.Show<SearchRoomUI, SearchRoomMediator>(UILayer.BASE_LAYER, true);
        }

        public override IList<string> ListNotificationInterests()
        {

            List<string> list = new List<string>();
            list.Add("User.RenameFailed");
            list.Add("User.RenameSuccess");
            list.Add("Room.CreateRoomSuccess");
            list.Add("Room.MatchingSuccess");
            list.Add("Room.MatchingFailed");
            list.Add("Room.MatchingMatching");

            return list;
        }

        public override void HandleNotification(INotification notification)
        {
            UserProxy userProxy = AppFacade.RetrieveProxy<UserProxy>();

            if (notification.Name == "Room.CreateRoomSuccess")
            {
                Main.ChangeScene<RoomScene>();
            }
            else if (notification.Name == "User.RenameSuccess")
            {

            }
            else if (notification.Name == "User.RenameFailed")
            {
                _ui.ShowTips("该名字不可用，请重新输入");
                // Puts the name the proxy still holds back into the input, replacing the refused
                // one. showName keeps the refused value.
                _ui.SetInputName(userProxy.UserName);
            }
            else if (notification.Name == "Room.MatchingMatching")
            {
                UIManager.Show<MatchingUI, MatchingMediator>(UILayer.BASE_LAYER, true);
            }
            else if (notification.Name == "Room.MatchingFailed")
            {
                SCQuickMatch result = notification.Body as SCQuickMatch;
                // A non-empty NotReadyPlayers list selects the teammates-not-back tip. A null or
                // empty list gives the general failure tip.
                if(result.NotReadyPlayers !=null && result.NotReadyPlayers.Count > 0)
                {
                    UIManager.ShowTips("匹配玩家失败, 有队友尚未返回房间");
                }
                else
                {
                    UIManager.ShowTips("匹配玩家失败");
                }
            }
        }

        public override void OnRemove()
        {
            base.OnRemove();
            Debug.Log(" home remove");
        }

        /// <summary>
        /// The checks run in a fixed order: byte length, sensitive words, emptiness, then the
        /// character pattern. Only a name that passes all of them is sent as CSRename. showName is
        /// assigned first, so every rejection resets it to null to keep the gated buttons blocked.
        /// </summary>
        void SendName(string name)
        {
            showName = name;
            // Counts bytes under Encoding.Default rather than characters, so one Chinese character
            // can use more than one of the 12 allowed. For example, 5 characters at 3 bytes each
            // give 15 and are refused.
            int length = System.Text.Encoding.Default.GetBytes(name).Length;
            if (length > 12)
            {
                _ui.ShowTips("名字过长，请重新命名");
                showName = null;
                return;
            }
            if(ConfigManager.Instance.IsShieldWord(name))
            {
                _ui.ShowTips("名字中不能有敏感词汇");
                showName = null;
                return;
            }
            // An empty name leaves showName empty and shows no tip. That still blocks the gated
            // buttons.
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            // Accepts one or more characters from the CJK range U+4E00 to U+9FA5, ASCII letters,
            // digits or underscore, and nothing else.
            Regex reg = new Regex(@"^[一-龥A-Za-z0-9_]+$");
            Match match = reg.Match(name);
            if (!match.Success)
            {
                _ui.ShowTips("名字只能由中文、英文或者下划线组成");
                showName = null;
                return;
            }
            // No local state changes after sending. User.RenameSuccess or User.RenameFailed
            // reports the outcome.
            var data = new CSRename();
            data.Name = name;
            NetworkManager.Instance.SendMsgToServer(data);
        }
    }
}

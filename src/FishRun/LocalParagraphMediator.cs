/*
 * Shows the tier result after a match. It adds the pending award to the player's tier score,
 * compares the tier and star count before and after, and picks a DivisionStatus. That status
 * drives the slider, sound, message and button label in LocalParagraphUI. The new score is written
 * back to UserProxy at once, whatever the status. The continue button either moves a GainScore
 * result on to the upgrade view or leaves the screen: in LOCAL play by rebuilding the room and
 * loading MainScene, otherwise by asking the server, whose Battle notifications choose the next
 * scene.
 */
using FishRun;
using Framework.MVVMFrame;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine;

namespace FishRun
{
    public class LocalParagraphMediator : Mediator
    {
        public new const string NAME = "LocalParagraphMediator";

        private LocalParagraphUI _ui;
        private DivisionStatus _status;
        ParagraphVo _curVo;
        int _addScore;
        List<ParagraphStarItem> itemList = new List<ParagraphStarItem>();

        float xDuration = 150f;
        float yDuration = 50f;
        public LocalParagraphMediator(UIBase viewComponent) : base(NAME, viewComponent)
        {
            _ui = (LocalParagraphUI)viewComponent;
            _ui.InitUI();
            _ui.BindButtons(this, new string[] { "ContinueBtn" }, "OnClick");
            InitParagraph();
        }

        void InitParagraph()
        {
            UserProxy userProxy = AppFacade.RetrieveProxy<UserProxy>();
            BattleProxy battleProxy = AppFacade.RetrieveProxy<BattleProxy>();
            int addScore = userProxy.CurParaAwardScore;
            // For example, an old score of 1200 and an award of 50 give 1250. The two ParagraphVo
            // lookups then use 1200 and 1250.
            int curScore = userProxy.PlayerParagraphScore + addScore;
            ParagraphVo lastVo = userProxy.GetParagraphVo(userProxy.PlayerParagraphScore);
            ParagraphVo curVo = userProxy.GetParagraphVo(curScore);
            // If either tier is missing, _status stays at its default; without a new tier nothing
            // is shown.
            if (curVo != null&& lastVo!=null)
            {
                _ui.ShowDivision(ResourcesMgr.GetDivisionSprite(curScore, false));
                // Equal CurMax and CurMin mark a tier with no range. It shows all five stars and
                // sets maxUpgrade, which the branches below keep because they only replace a
                // status that is still zero.
                if(curVo.config.CurMax == curVo.config.CurMin)
                {
                    _ui.ShowStars(5);
                    _status = DivisionStatus.maxUpgrade;
                }
                else
                {
                    _ui.ShowStars(curVo.activeStarCount);
                }
                // Within the same tier, an unchanged star count only gains score. A changed star
                // count counts as GainScore, which adds a further continue step.
                if (lastVo.config.Id == curVo.config.Id)
                {
                    if (lastVo.activeStarCount == curVo.activeStarCount)
                        _status = _status == 0 ? DivisionStatus.OnlyGainScore : _status;
                    else
                        _status = _status == 0 ? DivisionStatus.GainScore : _status;
                }
                else if (lastVo.config.Id > curVo.config.Id)
                {
                    Debug.LogWarning("升星有问题！");
                }
                else
                {
                    _status = _status == 0 ? DivisionStatus.GainScore : _status;
                }
            }
            // Saved before any display, so the award is applied even when a tier lookup failed.
            userProxy.PlayerParagraphScore = curScore;
            this._curVo = curVo;
            this._addScore = addScore;
            // ChangeStatus dereferences _curVo, so it is skipped when the new score has no tier.
            if (curVo != null)
                ChangeStatus(_status);
        }

        void OnClickContinueBtn(PointerEventData data)
        {
            // GainScore is shown in two steps. The first click switches to UpgradeDivision on the
            // same screen, and that step's button then leads out.
            if (_status == DivisionStatus.GainScore)
            {
                _status = DivisionStatus.UpgradeDivision;
                ChangeStatus(_status);
            }
            else if (GameApp.Instance.playMode == PlayMode.LOCAL)
            {
                // No server answers in LOCAL mode: the local room is made again for MainScene.
                AppFacade.RetrieveProxy<RoomProxy>().SetRoomData(DataFactory.CreateRoom());
                Main.ChangeScene<MainScene>();
            }
            else
            {
                // The scene change waits for Battle.BattleIntoLobby or Battle.BattleIntoRoom from
                // the server.
                var req = new AutoGen.CSReacquireRoomData();
                Framework.Network.NetworkManager.Instance.SendMsgToServer(req);
            }
        }
        public override IList<string> ListNotificationInterests()
        {
            var list = new List<string>();
            list.Add("Battle.BattleIntoLobby");
            list.Add("Battle.BattleIntoRoom");
            return list;
        }
        public override void HandleNotification(INotification notification)
        {
            if (notification.Name == "Battle.BattleIntoLobby")
            {
                Main.ChangeScene<MainScene>();
            }
            else if (notification.Name == "Battle.BattleIntoRoom")
            {
                Main.ChangeScene<RoomScene>();
            }
        }

        /// <summary>
        /// Builds the tier label from the config's Paragraph text and the star count, then sets the
        /// slider and sound for the given status. The message and button read the _status field
        /// rather than the argument; every caller passes _status, so the two match.
        /// </summary>
        void ChangeStatus(DivisionStatus status)
        {
            string state = string.Format("{0}{1}星", _curVo.config.Paragraph, _curVo.activeStarCount);
            if (status == DivisionStatus.OnlyGainScore || status == DivisionStatus.GainScore)
            {
                // Fraction of the way through the tier. For example, score 1250, min 1000 and max
                // 1500 give 0.5.
                float val = (_curVo.score - _curVo.min) * 1.0f / (_curVo.max - _curVo.min);
                _ui.SetSlider(val);
                MonoSingleton<AudioManager>.instance.PlayEffect(AudioEnum.CharaterAudio_ObtainDanScore, true, 1f);
            }
            else if(status == DivisionStatus.maxUpgrade)
            {
                _ui.SetSlider(1);
                MonoSingleton<AudioManager>.instance.PlayEffect(AudioEnum.CharaterAudio_ObtainDanScore, true, 1f);
            }
            else if (status == DivisionStatus.UpgradeDivision)
            {
                _ui.HideSlider();
                MonoSingleton<AudioManager>.instance.PlayEffect(AudioEnum.CharaterAudio_DanUpgrade, true, 1f);
            }
            _ui.SetCongratulation(_addScore, _status, state);
            _ui.SetBtnStatus(_status);
        }
    }
}

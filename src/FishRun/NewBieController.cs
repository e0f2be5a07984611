using System;
using System.Collections.Generic;
using AutoGen;
using Config;
using Framework.Network;

namespace FishRun
{
    /// <summary>
    /// The tutorial's step driver. A step is a NewBieConfig row: Target names its kind (see
    /// StartNewBieTask), Condition, Content and Params its data, NextId the rows that may follow.
    /// A step with no row to follow ends the tutorial.
    /// </summary>
    public class NewBieController : Singleton<NewBieController>
    {
        private bool _isNewbie;
        private NewBieConfig _config;
        private INewbieTask _task;
        private int _count;
        private List<int> _nightTimes;

        /// <summary>
        /// Set only while a goal step waits for its goal.
        /// </summary>
        public Action<NewBieTarget, int> TargetCompleteCallback;

        public NewBieTarget Target { get; private set; }

        public bool StartNight { get; private set; }

        /// <summary>
        /// The battle second at which the free step, and with it the tutorial battle, ends.
        /// </summary>
        public float NewbieGameTime { get; private set; }

        public bool IsInNewbieProcess()
        {
            return _isNewbie;
        }

        public bool IsNewbieFreeStep()
        {
            return _config != null && _config.Target == "Free";
        }

        public void InitNewBieTask(bool isNewbie)
        {
            _isNewbie = isNewbie;
            _config = null;
            _task = null;
            TargetCompleteCallback = null;
            StartNight = false;
            NewbieGameTime = 0;
        }

        /// <summary>
        /// Leaves the current step, hiding what it showed, for the row at NextId[index].
        /// </summary>
        public void MoveToNextNewBieStep(int index = 0)
        {
            if (_config == null)
            {
                return;
            }
            NewBieConfig step = _config;
            switch (step.Target)
            {
                case "Dialog":
                    AppFacade.SendNotification(NotificationConst.NewBie_HideDialog);
                    break;
                case "Tips":
                    AppFacade.SendNotification(NotificationConst.NewBie_HideTips);
                    break;
                case "Mask":
                    AppFacade.SendNotification(NotificationConst.NewBie_HideMask);
                    break;
                case "CreateObj":
                    _task.Exit();
                    break;
            }
            TargetCompleteCallback = null;
            StartNewBieTask(step.NextId != null && step.NextId.Count > index ? step.NextId[index] : 0);
        }

        /// <summary>
        /// Length in seconds of a day phase once the tutorial's night has started.
        /// </summary>
        public float GetNewbieNightTime(DayStatus stage)
        {
            return _nightTimes[(int)stage - 1];
        }

        public void SendCompleteNewbie()
        {
            NetworkManager.Instance.SendMsgToServer(new CSCompleteNovice { IsComplete = true });
        }

        /// <summary>
        /// Dialog, Tips and Mask show the row and wait for a click; CreateObj runs its task, which
        /// moves on; ShowBtn, BattleUIBtn, Shield and Night act and move on at once; Bited, EatOther,
        /// Escape and Upgrade wait for that goal; Free is the timed free play that ends the battle;
        /// End, like a missing row, ends the tutorial.
        /// </summary>
        public void StartNewBieTask(int id)
        {
            _config = id > 0 ? Singleton<ConfigManager>.Instance.GetNewBieConfigByID(id) : null;
            if (_config == null || _config.Target == "End")
            {
                _config = null;
                SendCompleteNewbie();
                AppFacade.SendNotification(NotificationConst.NewBie_End);
                return;
            }
            switch (_config.Target)
            {
                case "Dialog":
                    AppFacade.SendNotification(NotificationConst.NewBie_ShowDialog, _config);
                    break;
                case "Tips":
                    AppFacade.SendNotification(NotificationConst.NewBie_ShowTips, _config);
                    break;
                case "Mask":
                    AppFacade.SendNotification(NotificationConst.NewBie_MaskBtn, _config);
                    break;
                case "CreateObj":
                    _task = new NewBiCreateObjTask();
                    _task.Execute(_config);
                    break;
                case "ShowBtn":
                    AppFacade.SendNotification(NotificationConst.NewBie_ShowBtn, _config.Condition);
                    MoveToNextNewBieStep();
                    break;
                case "BattleUIBtn":
                    AppFacade.SendNotification(NotificationConst.NewBie_SHowBattleUIBtn, Param != 0);
                    MoveToNextNewBieStep();
                    break;
                case "Shield":
                    AppFacade.SendNotification(Param != 0 ? NotificationConst.NewBie_ShowShield : NotificationConst.NewBie_HideShield);
                    MoveToNextNewBieStep();
                    break;
                case "Night":
                {
                    // The phase under way is cut to its tutorial length.
                    StartNight = true;
                    _nightTimes = _config.Params;
                    GameContext game = Contexts.sharedInstance.game;
                    game.ReplaceDayTime(GetNewbieNightTime(game.dayStatus.value));
                    MoveToNextNewBieStep();
                    break;
                }
                case "Free":
                    NewbieGameTime = (int)LockStep.LockStepManager.Instance.BattleTime + Param;
                    break;
                default:
                    Target = (NewBieTarget)Enum.Parse(typeof(NewBieTarget), _config.Target);
                    _count = 0;
                    TargetCompleteCallback = OnTargetComplete;
                    break;
            }
        }

        /// <summary>
        /// Counts the reports of the step's own goal up to Params[0]; for Upgrade the value is the
        /// level reached.
        /// </summary>
        private void OnTargetComplete(NewBieTarget target, int value)
        {
            if (target != Target)
            {
                return;
            }
            _count = target == NewBieTarget.Upgrade ? value : _count + value;
            if (_count < Param)
            {
                return;
            }
            TargetCompleteCallback = null;
            NewBieConfig step = _config;
            // The next step starts outside the system that reported the goal.
            TimeTaskManager.AddTimer(100, 0, () =>
            {
                if (_config == step)
                    MoveToNextNewBieStep();
            });
        }

        private int Param
        {
            get { return _config.Params != null && _config.Params.Count > 0 ? _config.Params[0] : 0; }
        }
    }
}

/*
 * Advances the day cycle by one fixed lockstep step per Execute and drives the sight overlay from
 * it. DayTime holds the time left in the current DayStatus stage. When that time runs out, the
 * stage moves on and the overflow carries into the next stage's length. Stage and remaining time
 * are announced by notification, and the sight radius follows the local player's fish config and
 * the stage.
 */
using Entitas;
using UnityEngine;
using LockStep;
using UnityEngine.UI;

namespace FishRun
{
    public class DayTimeSystem : IExecuteSystem, IInitializeSystem
    {
        private readonly GameContext _game;
        public DayTimeSystem(Contexts contexts)
        {
            _game = contexts.game;
        }

        public void Initialize()
        {
            _game.SetDayTime(GameController.Instance.GetDayTime(DayStatus.Noon, true));
            _game.SetDayStatus(DayStatus.Noon);
        }

        public void Execute()
        {
            // During the newbie process the clock stays frozen until its night phase starts, which
            // then uses the newbie night lengths.
            if (NewBieController.Instance.IsInNewbieProcess() && !NewBieController.Instance.StartNight)
            {
                return;
            }
            bool isNewbieNight = NewBieController.Instance.IsInNewbieProcess() && NewBieController.Instance.StartNight;
            var stage = _game.dayStatus.value;
            float allTime = _game.dayTime.value;//总时间
            float nowtime = allTime - LockStepConst.fixedTime;//剩余时间

            // Before any rollover this is the current stage's full length, used below as the
            // denominator of the remaining fraction.
            float allNextTime = isNewbieNight? NewBieController.Instance.GetNewbieNightTime(stage) : GameController.Instance.GetDayTime(stage, true);//下一个阶段的总时间

            //左为剩余时间右为总时间
            if ((int)allTime != (int)nowtime || nowtime < 0)
            {
                // A notification goes out when the whole-second part drops or the stage ends; with
                // a 0.05 step, 0.02 left becomes -0.03, so a next stage of length 60 starts at
                // 59.97.
                if (nowtime < 0)
                {
                    stage = GameController.Instance.GetNextDayStatus(stage);
                    allNextTime = isNewbieNight ? NewBieController.Instance.GetNewbieNightTime(stage) : GameController.Instance.GetDayTime(stage, true);
                    nowtime = nowtime + allNextTime;
                }
                AppFacade.SendNotification(NotificationConst.Battle_DayTimeInfo, new DayStatusVO { time = nowtime, status = stage });
            }
            _game.ReplaceDayTime(nowtime);
            // Replacing only on a real change keeps reactive systems that watch DayStatus from
            // firing on every step.
            if (_game.dayStatus.value != stage)
            {
                _game.ReplaceDayStatus(stage);
            }
            //视野范围计算
            Image sight = GameController.Instance.GetPlayerSight();
            bool isShow = stage == DayStatus.Morning || stage == DayStatus.Night || stage == DayStatus.Dusk;
            sight.gameObject.SetActive(isShow);
            GameEntity localPlayer = _game.localPlayer.value;
            Config.FishConfig targetConfig = null;
            bool isNightVision = false;
            if (localPlayer.hasControlledCharacter)
            {
                targetConfig = localPlayer.controlledCharacter.value.characterConfig.value;
                isNightVision = localPlayer.controlledCharacter.value.isNightVision;
            }
            else
            {
                targetConfig = ConfigManager.Instance.GetFishConfigByLevel(1);
            }
            if (isShow)
            {
                int targetSight = isNightVision ? targetConfig.NightVisionRadius : targetConfig.SightRadius;
                float sightR = targetConfig.SightRadius;
                // Screen-relative radius: sight 5 with orthographic size 10 gives 0.25.
                float totalRadius = targetSight / Camera.main.orthographicSize * 0.5f;
                // With the remaining fraction as t, morning goes from this radius at its start to
                // 1 at its end, and dusk goes from 1 to this radius; night keeps it fixed.
                if (stage == DayStatus.Morning)
                {
                    totalRadius = Mathf.Lerp(1, totalRadius, nowtime / allNextTime);
                }
                else if(stage == DayStatus.Dusk)
                {
                    totalRadius = Mathf.Lerp(totalRadius, 1, nowtime / allNextTime);
                }
                sight.material.SetFloat("_Radius", totalRadius);
                _game.ReplaceSight(totalRadius * targetConfig.CameraSize*2);
            }
            else
            {
                _game.ReplaceSight(targetConfig.CameraSize*2);
            }
        }
    }
}

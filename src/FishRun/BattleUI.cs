/*
 * Runs the battle HUD view. It has a score list with one row per rank, level and mana readouts, a
 * match countdown, a day and night indicator, and a turbo cooldown fill. It also shows death and
 * weakness overlays, a blinking bite flash and the joystick. InitUI must run first, because every
 * other method uses the references it finds. Two coroutines, the turbo cooldown and the bite
 * flash, each keep a handle, so starting one again stops the one already running.
 */
using Framework.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace FishRun
{ 
    public class BattleUI : UIBase
    { 
        public new const string RESOURCE_NAME = "BattleUI"; 
        private GameObject scoreList;
        private GameObject deadObj;
        private GameObject speedBtn;
        private Text idText;
        private Text levelText;
        private Text gameCountDown;
        private Text DayTimeDown;
        private Slider manaSlider;
        private JoyStickHandler JoyStickHandler;
        private Image weaknessBufIcon;
        private Image bloodShake;
        private Coroutine shakeHandle;
		private DeformInput deformInput;
        private ParticleSystem[] particleSystems;
        private GameObject noon;
        private GameObject night;
        private Image SpeedFilled;
        private Coroutine SpeedCDHandle;

        /// <summary>
        /// Maps rank to score row. A row stays with its rank slot and is refilled with whichever
        /// player holds that rank now.
        /// </summary>
        private Dictionary<int, PlayerScoreItem> dic = new Dictionary<int, PlayerScoreItem>();
        public BattleUI() 
        {
        } 

        /// <summary>
        /// After finding the children, it hides the countdown, weakness, bite flash, night timer,
        /// death layer, id and cooldown fill. Then it makes the buttons full size again.
        /// </summary>
        public override void InitUI()
        {
            scoreList= GetObj("ScoreList");
            idText = GetCom<Text>("PlayerId");
            levelText = GetCom<Text>("Level");
            manaSlider = GetCom<Slider>("Mana");
            deadObj = GetObj("DeadLayer");
            JoyStickHandler = GetCom<JoyStickHandler>("Joystick");
            gameCountDown = GetCom<Text>("CountDown");
            weaknessBufIcon = GetCom<Image>("Weakness");
            bloodShake = GetCom<Image>("BloodShake");
            DayTimeDown = GetCom<Text>("DayTimeDown");
			deformInput = GetCom<DeformInput>("deformInput");
            speedBtn = GetObj("Speed");
            SpeedFilled= GetCom<Image>("SpeedFilled");
            var sp = GetObj("SpeedEffect");
            particleSystems = sp.GetComponentsInChildren<ParticleSystem>();

            if (gameCountDown)
            {
                gameCountDown.gameObject.SetActive(false);
            }
            if (weaknessBufIcon)
            {
                ShowWeakness(false);
            }
            if(bloodShake)
            {
                bloodShake.gameObject.SetActive(false);
            }
            if (DayTimeDown)
            {   
                DayTimeDown.gameObject.SetActive(false);
            }
            ShowDead(false);
            idText.gameObject.SetActive(false);
            SpeedFilled.gameObject.SetActive(false);
            noon = GetObj("noon");
            night = GetObj("night");
            // Ensures the buttons start at full scale, in case a tutorial step shrank them.
            NewbieShowBtn(true);
        }
        /// <summary>
        /// Tutorial mode deactivates the score list, joystick, speed button and countdown.
        /// </summary>
        public void InitNewbieStatus(bool isNewBieStatus)
        {
            scoreList.SetActive(!isNewBieStatus);
            JoyStickHandler.gameObject.SetActive(!isNewBieStatus);
            speedBtn.SetActive(!isNewBieStatus);	
            gameCountDown.gameObject.SetActive(!isNewBieStatus);
        }

        /// <summary>
        /// Hides by scaling to zero rather than deactivating, so the objects stay active while they
        /// are invisible.
        /// </summary>
        public void NewbieShowBtn(bool isShow)
        {
            speedBtn.transform.localScale = isShow?Vector3.one:Vector3.zero;
            JoyStickHandler.transform.localScale = isShow ? Vector3.one : Vector3.zero;
        }

        internal void ShowBtn(string btnName)
        {
            var gameObj = GetObj(btnName);
            if (gameObj)
            {
                gameObj.SetActive(true);
            }
        }

        public void StopJoystick()
        {
            // Calls OnEndDrag with null event data to end the current joystick drag.
            JoyStickHandler.OnEndDrag(null);
        }

        public void PlayOrStopParticle(bool play)
        {
            if(particleSystems!= null)
            {
                for(int i=0;i< particleSystems.Length; i++)
                {
                    if (play)
                    {
                        particleSystems[i].Play();
                    }
                    else
                    {
                        particleSystems[i].Stop();
                    }   
                }
            }
        }

        /// <summary>
        /// Stops any earlier cooldown first, so two coroutines never write the fill at the same
        /// time.
        /// </summary>
        public void SpeedCD(float time)
        {
            if(SpeedCDHandle!= null)
            {
                StopCoroutine(SpeedCDHandle);
            }
            SpeedCDHandle =  StartCoroutine(StartSpeedCD(time));
        }

        /// <summary>
        /// The fill falls from 1 toward 0. With time 2, the fill is 0.75 after 0.5 s. A time of 0
        /// or less skips the loop and hides the fill at once.
        /// </summary>
        IEnumerator StartSpeedCD(float time)
        {
            float curTime = time;
            SpeedFilled.gameObject.SetActive(true);
            while (curTime>0)
            {
                SpeedFilled.fillAmount = curTime / time;
                curTime -= Time.deltaTime;
                yield return 0;
            }
            SpeedFilled.gameObject.SetActive(false);
        }

        /// <summary>
        /// Destroys every row GameObject and empties the map, so the next UpdateScore builds rows
        /// again.
        /// </summary>
        private void ClearList()
        {
            foreach(var r in dic.Values)
            {
                Destroy(r.gameObject);
            }
            dic.Clear();
        }
        /// <summary>
        /// A new row is added only if UIManager.Create returns an item. Otherwise that rank is
        /// tried again on the next update.
        /// </summary>
        public void UpdatePlayerScore(BattlePlayer player)
        {
            if (!dic.ContainsKey(player.Rank))
            {
                var item = UIManager.Create<PlayerScoreItem>();
                if (item)
                {
                    item.InitUI();
                    item.transform.SetParent(scoreList.transform,false);
                    item.SetData(player);
                    dic.Add(player.Rank, item);
                }
            }
            else
            {
                dic[player.Rank].SetData(player);
            }
        }

        public void UpdateDayStatus(DayStatus dayStatus)
        {
            // Any status other than these four hides both icons.
            noon.SetActive(dayStatus == DayStatus.Morning || dayStatus == DayStatus.Noon || dayStatus == DayStatus.Dusk);
            night.SetActive(dayStatus == DayStatus.Night);
        }

        public void UpdateScore(List<BattlePlayer> players)
        {
            for (int i = 0; i < players.Count; ++i)
            {
                UpdatePlayerScore(players[i]);
            }
        }

        public void SetId(int id)
        {
            idText.text = string.Format("Your Id :{0}",id);
        }

        public void SetLevel(int level)
        {
            levelText.text = string.Format("Lv:{0}",level);
        }

        public void SetGameCountDown(int time, bool isNewbie = false)
        {
            if (isNewbie)
            {
                // Time is in seconds, split into minutes and seconds. For example, 95 becomes
                // "01:35".
                gameCountDown.text = string.Format("教程还有 {0:D2}:{1:D2} 结束", time / 60, time % 60);
            }
            else
            {
                gameCountDown.text = string.Format("{0:D2}:{1:D2}", time / 60, time % 60);
            }
            gameCountDown.horizontalOverflow = HorizontalWrapMode.Overflow;
            gameCountDown.gameObject.SetActive(true);
        }

        /// <summary>
        /// The range is set before the value, so the slider clamps the value against the new limits
        /// rather than the old ones.
        /// </summary>
        public void SetMana(float value,float min,float max)
        {
            manaSlider.minValue = min;
            manaSlider.maxValue = max;
            manaSlider.value = value;
        }

        public void ShowDead(bool isDead)
        {
            // Death ends any bite flash, so the flash does not blink over the death layer.
            if (isDead)
            {
                StopBloodShake();
            }
            deadObj.SetActive(isDead);
        }

        public void RigisterJoyStickHandler(Action<Vector2> beginDrag, Action<Vector2> endDrag, Action<Vector2> drag)
        {
            if (JoyStickHandler)
            {
                 // The handler takes begin, move, end, so the second and third arguments are
                 // swapped here.
                 JoyStickHandler.RigisterJoyStickHandler(beginDrag,drag, endDrag);
            }
        }

        public void UnRigisterJoyStickHandler()
        {
            if (JoyStickHandler)
            {
                JoyStickHandler.UnRigisterJoyStickHandler();
            } 
        }

        public void ShowWeakness(bool isShow)
        {
            weaknessBufIcon.gameObject.SetActive(isShow);
        }

        public void ShowBloodShake()
        {
            StopBloodShake();
            GameConsts.Vibrate();
            shakeHandle = StartCoroutine(shake());
        }
        /// <summary>
        /// The flash runs for about 2.2 s. It shows while the fraction of elapsed seconds is below
        /// 0.6, so it is on from 0 to 0.6, off to 1.0, on from 1.0 to 1.6, off to 2.0, and on again
        /// to 2.2.
        /// </summary>
        IEnumerator shake()
        {
            bloodShake.gameObject.SetActive(true);
            float time = 0;
            while (time <= 2.2f)
            {
                time += Time.deltaTime;
                bool isShow = time % 1 < 0.6;
                bloodShake.gameObject.SetActive(isShow);
                yield return 0;
            }
            bloodShake.gameObject.SetActive(false);
        }

        public void StopBloodShake()
        {
            // The handle is not cleared. Stopping a coroutine that has already finished is
            // harmless.
            if (shakeHandle != null)
            {
                StopCoroutine(shakeHandle);
            }
            bloodShake.gameObject.SetActive(false);
        }

        public void SetDayStatus(float time,DayStatus dayStatus)
        {
            
            DayTimeDown.gameObject.SetActive(dayStatus == DayStatus.Night);
            if (dayStatus == DayStatus.Night)
            {
                // The count is truncated and then 1 is added. For example, 3.2 s shows 4, which is
                // emphasized, and 4.5 s shows 5, which is plain.
                int t = (int)time+1;
                if (t > 4)
                {
                    DayTimeDown.text = string.Format("白天还有 {0} 秒来临", 	t);
                }
                else
                {
                    DayTimeDown.text = string.Format("白天还有 <color=#FF0000><size=88>{0}</size></color> 秒来临", t);
                }
            }
            // The noon and night icons are refreshed for every status, not only at night.
            UpdateDayStatus(dayStatus);
        }

        public void SetDeformInputState(DeformInput.DeformState deformState)
        {
            if (deformInput)
            {
                deformInput.SetState(deformState);
            }
        }

        public void Clear()
        {
            ClearList();
        }
    }
}

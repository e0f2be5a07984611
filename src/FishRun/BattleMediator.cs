/*
 * Connects the battle HUD to the game. It reads BattleProxy for the score list and the local
 * player id. It forwards joystick input to InputController and turns the speed and bite buttons
 * into spell casts. It updates the view from battle and tutorial notifications. Level changes are
 * kept in _playerLevel, so later score updates can pick the mana range for that level.
 */
using Config;
using UnityEngine;
using UnityEngine.EventSystems;

namespace FishRun
{
	public class BattleMediator : PureMVC.Patterns.Mediator
	{
		public new const string NAME = "BattleMediator";
		private BattleUI _ui;
		private int _playerId;
		/// <summary>
		/// Starts at 1, so a score change that arrives before any Battle_LevelChange uses the level
		/// 1 FishConfig for the mana bar.
		/// </summary>
		private int _playerLevel = 1;
		/// <summary>
		/// BattleProxy must already be registered, since InitScoreList reads it here.
		/// </summary>
		public BattleMediator(UIBase viewComponent) : base(NAME, viewComponent)
		{
			_ui = viewComponent as BattleUI;
			_ui.InitUI();
			_ui.BindButtons(this, new string[] { "Speed", "Bite" });
			InitScoreList();
			RigisterJoyStickHandler();
			_ui.InitNewbieStatus(Singleton<NewBieController>.Instance.IsInNewbieProcess());
		}



		/// <summary>
		/// Clears the score rows only. The joystick handlers are released on Battle_BattleEnded.
		/// </summary>
		public override void OnRemove()
		{
			_playerId = 0;
			_ui.Clear();
		}

		private void InitScoreList()
		{
			BattleProxy proxy = AppFacade.RetrieveProxy<BattleProxy>();
			_ui.UpdateScore(proxy.SortPlayers);
			_playerId = proxy.LocalPlayerId;
			_ui.SetId(proxy.LocalPlayerId);

		}


		private void RigisterJoyStickHandler()
		{
			// BattleUI.RigisterJoyStickHandler takes its arguments as begin, end, move.
			_ui.RigisterJoyStickHandler(SingletonMono<InputController>.Instance.OnJoystickMoveStart ,
				SingletonMono<InputController>.Instance.OnJoystickMoveEnd, SingletonMono<InputController>.Instance.OnJoystickMove);
		}

		private void UnRigisterJoyStickHandler()
		{
			_ui.UnRigisterJoyStickHandler();
		}

		/// <summary>
		/// Spell 1001 is cast, and then the turbo button's cooldown fill starts.
		/// </summary>
		private void OnClickSpeed(PointerEventData e)
		{
			Singleton<BattleInput>.Instance.CastSpell(1001, Vector3.zero);
			MonoSingleton<AudioManager>.instance.PlayEffect(AudioEnum.Common_TurboBtn, true, 0.55f);
			// The cooldown is 1 second with no controlled character and the character's SpeedCD
			// otherwise. It is 0 with a catcher, and then SpeedCD(0) hides the fill at once.
			float time = 1;
			var player = Contexts.sharedInstance.game.localPlayer.value;
			if (player.hasControlledCharacter)
			{
				time = player.controlledCharacter.value.characterConfig.value.SpeedCD;
				if (player.controlledCharacter.value.hasCatcher)
				{
					time = 0;
				}
			}
			_ui.SpeedCD(time);
		}

		private void OnClickBite(PointerEventData e)
		{
			Singleton<BattleInput>.Instance.CastSpell(1002, Vector3.zero);
		}

		/// <summary>
		/// The two literal names must match the senders' strings exactly. They are handled in
		/// HandleNotification below.
		/// </summary>
		public override System.Collections.Generic.IList<string> ListNotificationInterests()
		{
			var lists = new System.Collections.Generic.List<string>();
			lists.Add(NotificationConst.Battle_ResourceLoadedSuccess);
			lists.Add(NotificationConst.Battle_ManaChange);
			lists.Add(NotificationConst.Battle_ScoreChange);
			lists.Add(NotificationConst.Battle_TimeChange);
			lists.Add(NotificationConst.Battle_ShowGoal);
			lists.Add(NotificationConst.Battle_BattleEnded);
			lists.Add(NotificationConst.Battle_LevelChange);
			lists.Add(NotificationConst.Battle_PlayerAliveStatus);
			lists.Add(NotificationConst.Battle_playerWeakness);
			lists.Add("BATTL.PlayerBited");
			lists.Add(NotificationConst.Battle_DayTimeInfo);
			lists.Add(NotificationConst.Battle_DeformState);
			lists.Add(NotificationConst.NewBie_ShowBtn);
			lists.Add("Battle.Stopjoystic");
			lists.Add(NotificationConst.NewBie_ShowDialog);
			lists.Add(NotificationConst.NewBie_ShowTips);
			lists.Add(NotificationConst.Battle_TurbBtnRemind);
			lists.Add(NotificationConst.NewBie_SHowBattleUIBtn);
			return lists;
		}

		public override void HandleNotification(PureMVC.Interfaces.INotification notification)
		{
			if (notification.Name == NotificationConst.Battle_ResourceLoadedSuccess)
			{
				SingletonMono<GameController>.Instance.StartGame();
			}
			else if (notification.Name == NotificationConst.Battle_ScoreChange)
			{
				BattleProxy battleProxy = AppFacade.RetrieveProxy<BattleProxy>();
				_ui.UpdateScore(battleProxy.SortPlayers);
				// Mana is the local player's score, shown against the MinMana and MaxMana of the
				// level last reported.
				FishConfig config = Singleton<ConfigManager>.Instance.GetFishConfigByLevel(_playerLevel);
				_ui.SetMana(battleProxy.GetLocalPlayer().Score,config.MinMana,config.MaxMana);
			}
			else if (notification.Name == NotificationConst.Battle_ShowGoal)
			{
			}
			else if (notification.Name == NotificationConst.Battle_BattleEnded)
			{
				_ui.StopBloodShake();
				UnRigisterJoyStickHandler();
				UIManager.Show<GameEndRankUI, GameEndRankMediator>(UILayer.BASE_LAYER, true);
			}
			else if (notification.Name == NotificationConst.Battle_LevelChange)
			{
				// The body must be a boxed int, or the unbox throws.
				var lv = (int)notification.Body;
				_playerLevel = lv;
				_ui.SetLevel(lv);
			}
			else if (notification.Name == NotificationConst.Battle_PlayerAliveStatus)
			{
				var vo = notification.Body as PlayerAliveVO;
				if (vo.playerId == _playerId)
				{
					// Any alive-status change for the local player stops the turbo reminder
					// particles, whether the player died or respawned.
					_ui.PlayOrStopParticle(false);
					_ui.ShowDead(!vo.isAlive);
					if (vo.isAlive)
					{
						MonoSingleton<AudioManager>.instance.PlayEffect(AudioEnum.CharaterAudio_Respawn);
					}
					else
					{
						MonoSingleton<AudioManager>.instance.PlayEffect(AudioEnum.CharaterAudio_Died);
					}
				}
			}
			else if (notification.Name == NotificationConst.Battle_TimeChange)
			{
				// The body is elapsed seconds. Outside the tutorial, with a GameTime of 180 and a
				// body of 30, the result is 150, shown as "02:30". In the tutorial the countdown
				// changes only during the free step and counts down from NewbieGameTime.
				int time = (int)notification.Body;
				if (Singleton<NewBieController>.Instance.IsInNewbieProcess())
				{
					if (Singleton<NewBieController>.Instance.IsNewbieFreeStep())
                    {
						time = (int)Singleton<NewBieController>.Instance.NewbieGameTime - time;
						_ui.SetGameCountDown(time, true);
					}
				}
				else
				{
					time = Contexts.sharedInstance.game.worldConfig.value.GameTime - time;
					_ui.SetGameCountDown(time, false);

				}
			}
			else if (notification.Name == NotificationConst.Battle_playerWeakness)
			{
				var vo = notification.Body as PlayerBuffVO;
				if (vo.playerId == _playerId)
				{
					_ui.ShowWeakness(vo.isShow);
				}
			}
			else if (notification.Name == "BATTL.PlayerBited")
			{
				var playerID = (int)notification.Body;
				if (playerID == _playerId)
				{
					_ui.ShowBloodShake();
					// When the tutorial's current target is being bitten, the target is reported
					// complete with a count of 1.
					if (Singleton<NewBieController>.Instance.IsInNewbieProcess() && Singleton<NewBieController>.Instance.Target == NewBieTarget.Bited)
					{
						if (Singleton<NewBieController>.Instance.TargetCompleteCallback != null)
							Singleton<NewBieController>.Instance.TargetCompleteCallback(NewBieTarget.Bited, 1);
					}
				}
			}
			else if(notification.Name == NotificationConst.Battle_DayTimeInfo)
			{
				DayStatusVO dayStatus = (DayStatusVO)notification.Body;
				_ui.SetDayStatus(dayStatus.time, dayStatus.status);
			}
			else if(notification.Name == NotificationConst.Battle_DeformState)
			{
				DeformInput.DeformState deformState = (DeformInput.DeformState)notification.Body;
				_ui.SetDeformInputState(deformState);
			}
			else if (notification.Name == NotificationConst.NewBie_ShowBtn)
			{
				string btnName = notification.Body as string;
				_ui.ShowBtn(btnName);
			}
			else if ("Battle.Stopjoystic" == notification.Name || NotificationConst.NewBie_ShowTips == notification.Name || NotificationConst.NewBie_ShowDialog == notification.Name)
			{
				_ui.StopJoystick();
			}
			else if(NotificationConst.Battle_TurbBtnRemind == notification.Name)
            {
				bool isPlay = (bool)notification.Body;
					_ui.PlayOrStopParticle(isPlay);
			}
			else if(NotificationConst.NewBie_SHowBattleUIBtn == notification.Name)
			{
				bool isShow = (bool)notification.Body;
				_ui.NewbieShowBtn(isShow);
			}
		}
	}
}

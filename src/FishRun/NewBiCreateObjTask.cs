/*
 * A newbie-guide step that spawns stars, items or bot players, picked by parsing config.Condition
 * as a CreateObjEnum name. Spawns are placed around the local player's controlled character, or
 * around a respawn point if it has none. Each handled case then schedules a timer whose callback
 * moves the guide to its next step, so Execute returns before the guide advances. Execute requires
 * gameContext.localPlayer to be set, and keeps the config for the Config property; Exit does
 * nothing.
 */
namespace FishRun
{
    using System;
    using Config;
    using Entitas;
    using UnityEngine;

    public class NewBiCreateObjTask : INewbieTask
    {
        private NewBieConfig _config;
        private CreateObjEnum _target;

        public NewBieConfig Config
        {
            get { return _config; }
        }
        
        public void Execute(NewBieConfig config)
        {
            // A null config returns before anything is spawned or scheduled, so this task never
            // advances the guide.
            if (config == null)
            {
                return;
            }

            this._config = config;

            Contexts contexts = Contexts.sharedInstance;
            Services services = Singleton<Services>.Instance;
            GameContext gameContext = contexts.game;
            GameEntity localPlayerEntity = gameContext.localPlayer.value;
            GameEntity localCharacter = null;
            // Without a controlled character, localCharacter stays null and the cases below fall
            // back to respawn positions or the world-config star count.
            if (localPlayerEntity.hasControlledCharacter)
            {
                localCharacter = localPlayerEntity.controlledCharacter.value;
            }

            // Enum.Parse is case-sensitive and throws for a Condition that names no member, before
            // any object is created.
            this._target = (CreateObjEnum) Enum.Parse(typeof(CreateObjEnum), config.Condition);
            switch (this._target)
            {
                case CreateObjEnum.Star:
                {
                    int starUpdateNum = gameContext.worldConfig.value.starUpdateNum;
                    // With a character, CreateStars gets a fixed count of 20 and the character's
                    // position; without one, only the world config's starUpdateNum count is
                    // passed.
                    if (localCharacter != null)
                    {
                        Vector3 pos = localCharacter.position.value;
                        services.CreatorService.CreateStars(20, pos, 8, 8);
                    }
                    else
                    {
                        services.CreatorService.CreateStars(starUpdateNum);
                    }

                    // The guide advances from the timer callback rather than directly, so the
                    // spawns above are issued before the next step begins.
                    TimeTaskManager.AddTimer(100, 0, () =>
                    {
                        Singleton<NewBieController>.Instance.MoveToNextNewBieStep(0);
                    });
                    break;
                }
                case CreateObjEnum.LittlePlayer:
                {
                    BattleProxy battleProxy = AppFacade.RetrieveProxy<BattleProxy>();
                    // The bot spawns 10 units along +x from the character or respawn point; a
                    // character at (3,0,0) gives (13,0,0).
                    battleProxy.CreatePlayer(1, (localCharacter != null ? localCharacter.position.value : services.CreatorService.GetPlayerRespawnPos()) + Vector3.right * 10, 900, 100, -1, "小叽萌");
                    TimeTaskManager.AddTimer(100, 0, () =>
                    {
                        Singleton<NewBieController>.Instance.MoveToNextNewBieStep(0);
                    });
                    break;
                }
                case CreateObjEnum.LargerPlayer:
                {
                    BattleProxy battleProxy = AppFacade.RetrieveProxy<BattleProxy>();
                    // The bot spawns 15 units left of the local character (of a respawn point while it
                    // has none).
                    GameEntity robot = battleProxy.CreatePlayer(5, (localCharacter != null ? localCharacter.position.value : services.CreatorService.GetPlayerRespawnPos()) + Vector3.right * -15, 899, 101, -1, "萌大鱼");
                    // The move direction is only replaced when the bot has a character with a
                    // MoveDir component; +x points it back toward where the local character stood,
                    // 15 units to its right.
                    if (robot.hasControlledCharacter)
                    {
                        GameEntity robotCharacter = robot.controlledCharacter.value;
                        if (robotCharacter.hasMoveDir)
                        {
                            robotCharacter.ReplaceMoveDir(Vector3.right);
                        }
                    }
                    
                    // This case passes 10 as the first timer argument where the other cases pass
                    // 100.
                    TimeTaskManager.AddTimer(10, 0, () =>
                    {
                        Singleton<NewBieController>.Instance.MoveToNextNewBieStep(0);
                    });
                    break;
                }
                case CreateObjEnum.Item:
                {
                    // This case ignores the character's position and always uses the world-config
                    // star count.
                    int starUpdateNum = gameContext.worldConfig.value.starUpdateNum;
                    services.CreatorService.CreateStars(starUpdateNum);
                    services.CreatorService.ItemRespawn();
                    
                    BattleProxy battleProxy = AppFacade.RetrieveProxy<BattleProxy>();
                    // Each of the four bots asks for its own respawn position, and the third and
                    // fourth arguments step with the index: i = 0 gives 890 and 110, i = 3 gives
                    // 887 and 113.
                    for (int i = 0; i < 4; i++)
                    {
                        battleProxy.CreatePlayer(2, services.CreatorService.GetPlayerRespawnPos(), 890 - i, 110 + i, 1, null);
                    }
                    
                    TimeTaskManager.AddTimer(100, 0, () =>
                    {
                        Singleton<NewBieController>.Instance.MoveToNextNewBieStep(0);
                    });
                    break;
                }
            }
        }

        /// <summary>
        /// Spawned objects and pending timers are left as they are when the step exits.
        /// </summary>
        public void Exit()
        {
            
        }
    }
}

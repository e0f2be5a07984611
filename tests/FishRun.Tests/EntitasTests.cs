/*
 * Runs ManaUpdateSystem and then LevelUpSystem, in that order, on hand-built characters to check
 * mana clamping, level-up and score ranking. The game is booted for config and proxies, and a
 * BattleProxy is built from an empty room list and registered. Character copies one level's mana
 * limits onto a new character entity owned by a player entity. Cleanup deactivates the reactive
 * systems and resets the shared contexts.
 */
using System.Collections.Generic;
using AutoGen;
using UnityEngine;
using Xunit;

namespace FishRun.Tests
{
    [Collection("Engine")]
    public class EntitasTests
    {
        [Fact]
        public void ManaCrossingItsLimitsChangesLevelAndScore()
        {
            // The game as it starts (config tables, proxies), then the battle proxy as BattleScene makes it.
            StandInPlayer.FixedStep = true;
            StandInPlayer.Boot("Boot");
            StandInPlayer.Wait(2);
            AppFacade.RetrieveProxy<RoomProxy>().SetRoomData(new RoomData { PlayerList = new List<RoomPlayerData>() });
            var battle = new BattleProxy();
            battle.SetData();
            AppFacade.RegisterProxy(battle);
            var contexts = Contexts.sharedInstance;
            var services = Singleton<Services>.Instance;
            // Services must be initialised with the contexts before CreatorService makes any
            // entity.
            services.Init(contexts);
            // In CharacterSystems' order.
            var systems = new Feature();
            systems.Add(new ManaUpdateSystem(contexts));
            systems.Add(new LevelUpSystem(contexts, services));
            try
            {
                var grows = Character(services, 1, 1, 0);
                var capped = Character(services, 2, 5, 1800);
                var floored = Character(services, 3, 1, 10);
                // The first Execute settles the new characters, so the second pass reacts only to
                // the mana changes.
                systems.Execute(); // the new characters, inside their limits
                // 300 carries grows past level 1's limit. 2500 is above what capped may hold. -5
                // is below floored's minimum.
                grows.ReplaceMana(300);
                capped.ReplaceMana(2500);
                floored.ReplaceMana(-5);
                systems.Execute();

                // grows reaches level 2 with a config MaxMana of 600. Its isLevelUp flag is
                // already cleared in the same pass, and exactly one EffectTimer targets it.
                Assert.Equal(2, grows.level.value);
                Assert.False(grows.isLevelUp);
                Assert.Equal(600, grows.characterConfig.value.MaxMana);
                Assert.Equal(grows.id.value, contexts.game.GetGroup(GameMatcher.EffectTimer).GetSingleEntity().targetId.value);
                // capped stays at level 5 with mana cut to 2100, and floored is raised to 0.
                Assert.Equal(5, capped.level.value);
                Assert.Equal(2100, capped.mana.value);
                Assert.Equal(0, floored.mana.value);
                // Player 2 (capped) ranks first, then player 1 (grows), then player 3.
                Assert.Equal(new[] { 2, 1, 3 }, new[] { battle.SortPlayers[0].Id, battle.SortPlayers[1].Id, battle.SortPlayers[2].Id });
            }
            finally
            {
                systems.DeactivateReactiveSystems();
                contexts.Reset();
                Contexts.sharedInstance = null;
                AppFacade.RemoveProxy<BattleProxy>();
            }
        }

        // A character of the given level with its config's mana limits, owned by battle player playerId.
        private static GameEntity Character(Services services, int playerId, int level, int mana)
        {
            // Level limits come straight from the fish config for that level. The mana argument
            // can start outside them.
            var config = Singleton<ConfigManager>.Instance.GetFishConfigByLevel(level);
            var owner = services.CreatorService.CreateGameEntity();
            owner.AddPlayerId(playerId);
            var e = services.CreatorService.CreateGameEntity();
            e.isCharacter = true;
            e.AddOwner(owner);
            e.AddCharacterConfig(config);
            e.AddLevel(level);
            e.AddMinMana(config.MinMana);
            e.AddMaxMana(config.MaxMana);
            e.AddWeakMana(config.WeakMana);
            e.AddReduceMana(config.ReduceMana);
            e.AddMana(mana);
            return e;
        }
    }
}

/*
 * Sets up each rule test around a fresh LOCAL battle: the constructor starts it and Dispose quits
 * it, and xUnit builds a new instance per test, so each test gets its own. Still parks all eight
 * fish and clears AI, stars and items. Place, Level and Item then build the exact scene. Step
 * advances it by a counted number of logic steps, so step counts read as times (50 steps = 1 s).
 * Checks read entity components, scene objects or the StandInPlayer screen text; a few tests drive
 * input through StandInPlayer commands and waits instead of Step.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace FishRun.Tests
{
    // The battle's rules, each in a LOCAL battle on the shipped config, stepped through LogicUpdateSystems as the game runs them.
    [Collection("Engine")]
    public class RuleTests : System.IDisposable
    {
        private readonly GameContext game;
        /// <summary>
        /// Services is a singleton; its CreatorService and BuffService add entities and buffs into
        /// the running battle.
        /// </summary>
        private readonly Services services = Singleton<Services>.Instance;

        // A LOCAL battle a second in.
        public RuleTests()
        {
            BattleRuleTests.Battle(1);
            game = Contexts.sharedInstance.game;
        }

        public void Dispose() { BattleRuleTests.Quit(); }

        // Player n's fish (1 = the local player, 2-8 the AI seats), null while it is dead.
        private GameEntity Fish(int n)
        {
            var player = game.GetEntityWithPlayerId(n);
            // Returns null when the player has no controlled character or that character is dead,
            // so tests also use Fish(n) == null as their death check.
            return player.hasControlledCharacter && !player.controlledCharacter.value.isDead ? player.controlledCharacter.value : null;
        }

        // The AI seats stop steering, the stars and items go, and every fish waits along the bottom edge, out of reach.
        private void Still()
        {
            // Expects all eight fish alive, since Place is handed Fish(n) directly.
            for (int n = 1; n <= 8; n++)
            {
                if (game.GetEntityWithPlayerId(n).hasPlayerAI)
                    game.GetEntityWithPlayerId(n).RemovePlayerAI();
                // x = -28 + 7n spaces the fish 7 units apart, from -21 for player 1 to 28 for
                // player 8, all at y = -19.
                Place(Fish(n), -28 + 7 * n, -19);
            }
            // Marking them dead leaves their removal to the systems, which the two steps below
            // run.
            foreach (var e in game.GetGroup(GameMatcher.AnyOf(GameMatcher.Star, GameMatcher.Item)).GetEntities())
                e.isDead = true;
            Step(2);
        }

        private static void Place(GameEntity e, float x, float y)
        {
            // Entitas Replace adds the component when it is absent, so this works on any fish.
            e.ReplacePosition(new Vector3(x, y, 0));
            e.ReplaceMoveDir(Vector3.zero);
            // Facing right makes a fish placed one unit to the left sit behind the other, the
            // layout the bite and drain tests use.
            e.ReplaceFacing(Vector2.right);
        }

        // Logic steps of 0.02 s, as the lock-step runs them; a placed fish's view (which the physics reads) follows at the step's end.
        private static void Step(int n)
        {
            // Each call is one logic step, so Step(50) is one second and Step(145) is 2.9 s.
            for (int i = 0; i < n; i++)
                SingletonMono<GameController>.Instance.LogicUpdate(0);
        }

        // Raises the fish to that level, then sets its mana.
        private static void Level(GameEntity fish, int level, int mana)
        {
            // Each pass fills the mana to its maximum and runs two steps for the level-up to
            // apply, looping until the level is reached.
            while (fish.level.value < level)
            {
                fish.ReplaceMana(fish.maxMana.value);
                Step(2);
            }
            // The final mana is set after the last level-up, with one step so that systems reading
            // it, such as weakness, run.
            fish.ReplaceMana(mana);
            Step(1);
        }

        private GameEntity Item(int id, GameEntity at)
        {
            // The item is made at the fish's position, so the fish picks it up within the next
            // steps.
            return services.CreatorService.CreateItem(at.position.value, ConfigManager.Instance.GetItemConfig(id));
        }

        private static string Screen() { return StandInPlayer.Command("screen"); }

        [Fact]
        public void ByDayABiggerFishCatchesHoldsThenSwallowsASmallerOne()
        {
            Still();
            var prey = Fish(1);
            var biter = Fish(2);
            // The biter reaches level 2 while the prey stays at level 1.
            Level(biter, 2, 400);
            Place(prey, 0, 5);
            // One unit behind the prey and facing it: two steps later the bite has caught it.
            Place(biter, -1, 5);
            Step(2);
            Assert.Same(biter, prey.catcher.value);
            // The catch also starts the speed effect's particles.
            Assert.True(GameObject.Find("SpeedEffect").transform.GetChild(0).GetComponent<ParticleSystem>().isPlaying);
            int mana = biter.mana.value;
            // After 145 steps (2.9 s) the prey is still held; 10 more (3.1 s in all) and it has
            // been swallowed.
            Step(145);
            Assert.True(prey.hasCatcher);
            Step(10);
            Assert.Null(Fish(1));
            Assert.False(biter.hasCaughter);
            // Swallowing gives the biter 90 to 100 mana over its count when the catch began.
            Assert.InRange(biter.mana.value, mana + 90, mana + 100);
        }

        [Fact]
        public void SpeedWhileCaughtStrugglesFreeByTheEscapeRoll()
        {
            Still();
            var prey = Fish(1);
            var biter = Fish(2);
            Level(biter, 2, 400);
            Place(prey, 0, 5);
            Place(biter, -1, 5);
            Step(2);
            // Each failed try adds escapeProb (2500 of 10000) to the chance, so the fourth always succeeds.
            for (int i = 0; i < 4 && prey.hasCatcher; i++)
            {
                StandInPlayer.Command("click Speed");
                StandInPlayer.Wait(0.2f);
            }
            Assert.False(prey.hasCatcher || biter.hasCaughter);
            // Breaking free leaves the prey immune to bites.
            Assert.True(prey.isBiteImmunity);
        }

        [Fact]
        public void AtNightTheSmallerKillsTheBiggerAGiantOrChangeSoulBiteKillsAndAGlitchTargetCostsMana()
        {
            Still();
            // Player 3 is the one bigger fish; players 4 and 6 get buffs, and player 7 picks up
            // item 9 over the two steps below.
            Level(Fish(3), 2, 400);
            services.BuffService.AddBuff(Fish(4), 0, 1);
            Item(9, Fish(7));
            Step(2);
            services.BuffService.AddBuff(Fish(6), 0, 4);
            // Night is set directly, so the day timer is not waited for.
            game.ReplaceDayStatus(DayStatus.Night);
            int mana = Fish(2).mana.value, glitched = Fish(8).mana.value;
            // Biter and target in pairs, the biter a unit behind: at night L1 on L2, Giant on L1, L1 on a soul, L1 on a glitch.
            int[] pairs = { 2, 3, 4, 5, 1, 7, 8, 6 };
            // x = -25 + 12*(i/2) + i%2 puts each pair 12 units from the next with its target one
            // unit ahead: i = 0 and 1 place players 2 and 3 at -25 and -24.
            for (int i = 0; i < 8; i++)
                Place(Fish(pairs[i]), -25 + 12 * (i / 2) + i % 2, 15);
            Step(2);
            Assert.Null(Fish(3));
            // Eating the level-2 fish gives exactly 150 mana.
            Assert.Equal(mana + 150, Fish(2).mana.value);
            Assert.Null(Fish(5));
            Assert.Null(Fish(7));
            // Biting the glitch fish costs player 8 mana, and the glitch fish is not caught.
            Assert.True(Fish(8).mana.value < glitched);
            Assert.False(Fish(6).hasCatcher);
        }

        [Fact]
        public void TheBiteButtonSpendsSpeedupManaAndDoesNothingElse()
        {
            Still();
            var fish = Fish(1);
            int mana = fish.mana.value;
            StandInPlayer.Command("click Bite");
            StandInPlayer.Wait(0.3f);
            // Twenty points, with one more allowed for a drain tick that may fall within the 0.3
            // s.
            Assert.InRange(fish.mana.value, mana - 21, mana - 20);
            // The button does not set the fish accelerating.
            Assert.False(fish.isAccelerate);
        }

        [Fact]
        public void ASmallFishAtAWeakBigFishsTailDrainsItsManaThenWaitsItsCooldown()
        {
            Still();
            var small = Fish(1);
            var big = Fish(2);
            Level(big, 2, 280);
            // At 280 mana a level-2 fish is weak.
            Assert.True(big.isWeak);
            Place(big, 0, 5);
            // The small fish sits behind the big one's tail.
            Place(small, -2, 5);
            int before = small.mana.value;
            Step(2);
            // Gap 1: the small fish gains 5% of the big one's mana, the big one loses 8%, less the drain.
            Assert.InRange(big.mana.value, 280 - 22 - 2, 280 - 22);
            Assert.InRange(small.mana.value, before + 13, before + 14);
            int after = big.mana.value;
            // For the next 2.9 s the big fish loses only the ordinary drain, since the tail drain
            // is cooling down.
            Step(145);
            Assert.InRange(big.mana.value, after - 6, after);
            Step(10);
            // By 3.1 s the cooldown has ended and a second tail drain has taken more than 20.
            Assert.True(big.mana.value < after - 20);
        }

        [Fact]
        public void AStarTouchedIsDrawnInForItsManaAndStarsComeBackOnTheirTimer()
        {
            Still();
            // Still removed every star, so the count starts at zero.
            Assert.Equal(0, game.starCount.value);
            var fish = Fish(1);
            int mana = fish.mana.value;
            // One unit to the right of the fish, within reach.
            services.CreatorService.CreateStar(fish.position.value + Vector3.right);
            Step(5);
            // Five steps draw the star in and give its 10 mana.
            Assert.Equal(mana + 10, fish.mana.value);
            var stars = game.GetGroup(GameMatcher.Star);
            // Up to 252 steps (about 5 s) for the timer; the stars come back as one batch of 10.
            for (int i = 0; i <= 251 && stars.count == 0; i++)
                Step(1);
            Assert.Equal(10, stars.count);
        }

        [Fact]
        public void ManaDrainsEachSecondAndItsBoundsChangeLevelAndWeakness()
        {
            Still();
            var fish = Fish(1);
            int mana = fish.mana.value;
            // 100 steps are two seconds, one point each.
            Step(100);
            Assert.Equal(mana - 2, fish.mana.value);
            Assert.DoesNotContain("Weakness", Screen());
            // 40 mana is low enough for weakness to show on screen.
            fish.ReplaceMana(40);
            Step(2);
            Assert.Contains("Weakness", Screen());
            // 300 mana raises the fish to level 2, which also scales it to 0.6, sets the camera
            // size to 9 and relabels the HUD.
            fish.ReplaceMana(300);
            Step(3);
            Assert.DoesNotContain("Weakness", Screen());
            Assert.Equal(2, fish.level.value);
            Assert.Equal(new Vector3(0.6f, 0.6f, 1.25f), fish.scale.value);
            Assert.Equal(9, game.cameraEntity.cameraSize.value);
            Assert.Contains("Level \"Lv:2\"", Screen());
            // 250 mana drops the fish back to level 1, so the level-2 bound lies between 250 and
            // 300.
            fish.ReplaceMana(250);
            Step(3);
            Assert.Equal(1, fish.level.value);
        }

        [Fact]
        public void AnItemGivesItsBuffForItsDurationAndBuffsThatExcludeEachOtherDoNotStack()
        {
            Still();
            // Items 1, 7 and 9 give Giant, Glitch and ChangeSoul, each with its own model, scale
            // or effect.
            Item(1, Fish(1));
            Item(7, Fish(2));
            Item(9, Fish(3));
            Step(3);
            Assert.True(Fish(1).isGiant);
            Assert.Equal("Models/FishGiant", Fish(1).modelName.value);
            Assert.Equal(3f, Fish(1).scale.value.z);
            Assert.True(Fish(2).isGlitch);
            Assert.True(Fish(2).effectContainer.effects.ContainsKey("Prefabs/Effect/effect_spine"));
            Assert.True(Fish(3).isChangeSoul);
            Assert.Equal("Models/ItemSoul", Fish(3).modelName.value);
            // A giant item under a glitch fish is neither taken nor used up, since the two buffs
            // exclude each other.
            var giant = Item(1, Fish(2));
            Step(3);
            Assert.False(Fish(2).isGiant || giant.isDead);
            // Buff 4 given directly to the giant fish replaces Giant with Glitch instead.
            services.BuffService.AddBuff(Fish(1), 0, 4);
            Step(2);
            Assert.False(Fish(1).isGiant);
            Assert.True(Fish(1).isGlitch);
            var hud = Fish(1).headSlot.value.playerHUD.value;
            // The HUD shows the buff's remaining seconds.
            Assert.Equal("10", hud.buffTime.text);
            int mana = Fish(3).mana.value;
            // 500 steps are 10 s, past the glitch and soul buffs, and the HUD's timer text clears.
            Step(500);
            Assert.False(Fish(2).isGlitch || Fish(3).isChangeSoul);
            Assert.Equal("", hud.buffTime.text);
            // Over those 10 s player 3 ends 48 to 50 mana up.
            Assert.InRange(Fish(3).mana.value, mana + 48, mana + 50);
        }

        [Fact]
        public void ADeformItemLetsThePlayerTapAShapechangerForItsFormAndHoldingTurnsBack()
        {
            Still();
            var fish = Fish(1);
            Place(fish, -10, 10);
            Item(6, fish);
            Step(3);
            // The item only grants the ability; the fish keeps its own form until it taps a
            // shapechanger.
            Assert.True(fish.isCanDeform);
            // Tapped 12 s on, the form (15 s) outlasts the item's buff (20 s), whose end lets a hold turn back.
            StandInPlayer.Wait(12);
            // The first shapechanger left of the origin is the one tapped.
            var shape = game.GetGroup(GameMatcher.Shapechanger).GetEntities().First(e => e.position.value.x < 0);
            // Touch takes screen pixels, so the world position goes through the main camera;
            // InvariantCulture keeps a decimal point in the command.
            var at = Camera.main.WorldToScreenPoint(shape.position.value);
            StandInPlayer.Command(string.Format(System.Globalization.CultureInfo.InvariantCulture, "touch {0} {1}", at.x, at.y));
            StandInPlayer.Wait(0.5f);
            Assert.True(fish.isDeform);
            Assert.Equal("Models/Coral", fish.modelName.value);
            // The coral form also sets the top speed to 0.05.
            Assert.Equal(0.05, fish.fishAttribute.MaxSpeed);
            Assert.True(fish.effectContainer.effects["Prefabs/Effect/DeformEffect"].GetComponentsInChildren<ParticleSystem>()[0].isPlaying);
            StandInPlayer.Wait(8);
            // A second fish's deform item shows that the ability has left player 1 while its form
            // lasts.
            Item(6, Fish(2));
            Step(3);
            Assert.True(fish.isDeform && !fish.isCanDeform && Fish(2).isCanDeform);
            // A 2.2 s hold at the screen centre, after the item's buff has ended, restores the
            // fish model.
            StandInPlayer.Command("hold 640 360 2.2");
            Assert.False(fish.isDeform);
            Assert.Equal("Models/Fish", fish.modelName.value);
        }

        [Fact]
        public void TheDayTurnsDuskNightMorningNoonWithItsItemsSightMusicAndCountdown()
        {
            Still();
            var items = game.GetGroup(GameMatcher.Item);
            // The looping source is the background music.
            var music = MonoSingleton<AudioManager>.instance.GetComponentsInChildren<AudioSource>().First(s => s.loop);
            Item(1, Fish(2));
            // A day time of 0.01 ends the current phase on the next step.
            game.ReplaceDayTime(0.01f);
            Step(4);
            Assert.Equal(DayStatus.Dusk, game.dayStatus.value);
            // Dusk removes every item and switches to the night music.
            Assert.Equal(0, items.count);
            Assert.Equal("BGM_NightBGM", music.clip.name);
            // Dusk still holds after 250 steps in all and has become night by 252, about five
            // seconds.
            Step(246);
            Assert.Equal(DayStatus.Dusk, game.dayStatus.value);
            Step(2);
            Assert.Equal(DayStatus.Night, game.dayStatus.value);
            string screen = Screen();
            Assert.Contains("PlayerSight", screen);
            Assert.Contains("night", screen);
            // Night brings the sight overlay and a countdown label, and the items laid out are two
            // of id 8.
            Assert.Contains("DayTimeDown \"白天还有 20 秒来临\"", screen);
            Assert.Equal(new[] { 8, 8 }, items.GetEntities().Select(e => e.itemConfig.value.Id));
            float sight = game.sight.value;
            Item(8, Fish(1));
            Step(3);
            // Item 8 doubles the sight.
            Assert.Equal(2 * sight, game.sight.value, 3);
            game.ReplaceDayTime(0.01f);
            Step(2);
            Assert.Equal(DayStatus.Morning, game.dayStatus.value);
            Assert.Equal("BGM_DayBGM", music.clip.name);
            game.ReplaceDayTime(0.01f);
            Step(2);
            // Noon removes the overlay, sets the sight to 16 and lays out items 1, 6, 7 and 9; any
            // leftovers of id 8 are left out of the check.
            Assert.Equal(DayStatus.Noon, game.dayStatus.value);
            Assert.DoesNotContain("PlayerSight", Screen());
            Assert.Equal(16f, game.sight.value);
            Assert.Equal(new[] { 1, 6, 7, 9 }, items.GetEntities().Select(e => e.itemConfig.value.Id).Where(id => id != 8).OrderBy(id => id));
        }

        [Fact]
        public void CreepsComeAtNightChargeAndKillFishInReachAndGoInTheMorning()
        {
            Still();
            game.ReplaceDayStatus(DayStatus.Night);
            Step(1);
            var creeps = game.GetGroup(GameMatcher.Creep);
            // Two creeps arrive in the step after night begins.
            Assert.Equal(2, creeps.count);
            Place(Fish(1), -10, 3);
            bool charged = false;
            // Up to 1000 steps (20 s) for a creep to reach the fish; charged records whether any
            // creep was seen sprinting on the way.
            for (int i = 0; i < 1000 && Fish(1) != null; i++)
            {
                Step(1);
                charged |= creeps.GetEntities().Any(c => c.aI.value.status == AIStatus.Sprint);
            }
            Assert.True(charged);
            Assert.Null(Fish(1));
            game.ReplaceDayStatus(DayStatus.Morning);
            // 60 steps (1.2 s) of morning remove both creeps.
            Step(60);
            Assert.Equal(0, creeps.count);
        }

        [Fact]
        public void AiSeatsChaseSmallerFishFleeBiggerOnesEatStarsAndWander()
        {
            Still();
            // Players 2 and 3 are level 2, the rest level 1.
            Level(Fish(2), 2, 400);
            Level(Fish(3), 2, 400);
            // Each AI seat gets one situation: seat 2 has a smaller fish 6 units ahead, seat 4 a
            // bigger one 4 units to its left, seat 5 a star 4 units away, and seat 6 nothing near.
            Place(Fish(1), -14, 10);
            Place(Fish(2), -20, 10);
            Place(Fish(3), 10, 10);
            Place(Fish(4), 14, 10);
            Place(Fish(5), -4, -10);
            services.CreatorService.CreateStar(new Vector3(0, -10, 0));
            Place(Fish(6), 25, -15);
            var seats = new[] { 2, 4, 5, 6 }.Select(n => game.GetEntityWithPlayerId(n)).ToArray();
            foreach (var seat in seats)
                seat.AddPlayerAI(new PlayerAIParam(1));
            int mana = Fish(5).mana.value;
            Step(1);
            // Statuses are checked in the seats' order 2, 4, 5, 6 after one step.
            Assert.Equal(new[] { PlayerAIStatus.PursuitHumblePlayer, PlayerAIStatus.EscapeNoblePlayer, PlayerAIStatus.EatStar, PlayerAIStatus.Ramble },
                seats.Select(seat => seat.playerAI.value.status));
            Step(50);
            Assert.Same(Fish(2), Fish(1).catcher.value);
            Assert.True((Fish(4).position.value - Fish(3).position.value).magnitude > 5);
            // Seat 5 has eaten the star's 10 mana, less up to one point of drain.
            Assert.InRange(Fish(5).mana.value, mana + 9, mana + 10);
            // Seat 6 has moved from where it was placed.
            Assert.NotEqual(new Vector3(25, -15, 0), Fish(6).position.value);
            // A smaller fish held by another is passed over for a farther free one.
            var chaser = game.GetEntityWithPlayerId(7);
            Level(Fish(7), 2, 400);
            var held = Fish(1).position.value;
            Place(Fish(7), held.x, held.y - 3);
            Place(Fish(8), held.x, held.y - 8);
            // Player 1 is still held by player 2, and player 8 is 5 units farther from the chaser.
            chaser.AddPlayerAI(new PlayerAIParam(1));
            Step(1);
            Assert.Same(Fish(8), chaser.playerAI.value.Target);
        }

        [Fact]
        public void GrassHidesAFishAndGoesSeeThroughForTheLocalPlayerWhileRocksAndTheBorderStopFish()
        {
            Still();
            // The alpha of this material shows whether the grass is see-through.
            var grass = GameObject.Find("GrassModel").GetComponent<Renderer>().material;
            Place(Fish(1), -8, -4);
            // Players 1 and 2 are in the grass; player 3 heads right into a rock and player 4
            // right into the border.
            Place(Fish(2), -7, -3);
            Place(Fish(3), 3, 4);
            Fish(3).ReplaceMoveDir(Vector3.right);
            Place(Fish(4), 26, -10);
            Fish(4).ReplaceMoveDir(Vector3.right);
            Step(3);
            Assert.True(Fish(1).isUnderneathGrass && Fish(2).isUnderneathGrass);
            // The local player in the grass turns it half transparent.
            Assert.Equal(0.5f, grass.color.a);
            // Seven HUDs, one fewer than the eight fish, while player 2 is hidden in the grass.
            Assert.Equal(7, System.Text.RegularExpressions.Regex.Matches(Screen(), @"PlayerHUD\(Clone\)").Count);
            Place(Fish(1), 0, -4);
            // 150 steps (3 s) give the moving fish time to reach their stops.
            Step(150);
            Assert.False(Fish(1).isUnderneathGrass);
            Assert.Equal(1f, grass.color.a);
            // A rock stops player 3 between x 5 and 6.5, and the border holds player 4 at exactly
            // 30.
            Assert.InRange(Fish(3).position.value.x, 5f, 6.5f);
            Assert.Equal(30f, Fish(4).position.value.x);
            var creep = services.CreatorService.CreateCreep(new Vector3(29, 0, 0), 1);
            Step(1);
            // A creep moved out past the corner is pulled back to (30, -20), so the border bounds
            // x at 30 and y at -20 on this side.
            creep.ReplacePosition(new Vector3(45, -30, 0));
            Step(1);
            Assert.Equal(new Vector3(30, -20, 0), creep.position.value);
        }

        [Fact]
        public void ADeadPlayerRespawnsAfterItsTimerAtARespawnPointALevelLowerWithAShortGodBuff()
        {
            Still();
            // Level 3 at 700 mana before dying.
            Level(Fish(1), 3, 700);
            Fish(1).isDead = true;
            Step(2);
            Assert.Contains("DeadLayer", Screen());
            // 100 steps (2 s) after death the fish is still gone; by 102 it is back.
            Step(98);
            Assert.Null(Fish(1));
            Step(2);
            var fish = Fish(1);
            // It comes back one level lower, with 550 mana and god mode.
            Assert.Equal(2, fish.level.value);
            Assert.Equal(550, fish.mana.value);
            Assert.True(fish.isGod);
            // The spawn position is one of the eight players' birth points.
            Assert.Contains(fish.position.value, Enumerable.Range(1, 8).Select(services.CreatorService.GetPlayerBornPos));
            Assert.DoesNotContain("DeadLayer", Screen());
            // God mode is over within 101 steps, about two seconds.
            Step(101);
            Assert.False(fish.isGod);
        }

        [Fact]
        public void AFishEatenEarlierInTheFrameBitesNoMore()
        {
            Still();
            // At night each fish bites the bigger one a unit ahead; the first in the bite order is the smallest.
            var row = game.GetGroup(GameMatcher.Character).GetEntities().Take(3).ToArray();
            // The three fish are levels 1, 2 and 3, placed at x -1, 0 and 1, each one unit behind
            // the next.
            Level(row[1], 2, 400);
            Level(row[2], 3, 700);
            game.ReplaceDayStatus(DayStatus.Night);
            for (int i = 0; i < 3; i++)
                Place(row[i], -1 + i, 15);
            Step(2);
            // The middle fish is eaten, and the largest survives because its only biter is gone.
            Assert.True(row[1].isDead || !row[1].isEnabled);
            Assert.False(row[2].isDead);
        }

        [Fact]
        public void FishThatTakeOrLeaveAFormInTheSameFrameAllChangeAndFormedFishCanDie()
        {
            Still();
            // One soul item and the first shapechanger are the two sources.
            var soul = services.CreatorService.CreateItem(new Vector3(0, 10, 0), ConfigManager.Instance.GetItemConfig(9));
            var coral = game.GetGroup(GameMatcher.Shapechanger).GetEntities()[0];
            for (int n = 1; n <= 4; n++)
                Fish(n).ReplaceSource(n <= 2 ? soul.id.value : coral.id.value);
            Fish(1).isChangeSoul = Fish(2).isChangeSoul = true;
            Fish(3).isDeform = Fish(4).isDeform = true;
            Step(1);
            Assert.Equal(new[] { "Models/ItemSoul", "Models/ItemSoul", "Models/Coral", "Models/Coral" }, Enumerable.Range(1, 4).Select(n => Fish(n).modelName.value));
            // A fish that dies in a form is destroyed, which takes the form away with no fish left to restore.
            var coralFish = Fish(3);
            coralFish.isDead = true;
            Step(3);
            // A destroyed entity is no longer enabled.
            Assert.False(coralFish.isEnabled);
        }

        [Fact]
        public void AFishWithoutOwnerAnEyeWithoutOwnerAndATutorialStepWithoutTheLocalFishStopNothing()
        {
            Still();
            var ownerless = Fish(2);
            // Without an owner, the dying fish is still removed from the Character group.
            ownerless.RemoveOwner();
            ownerless.isDead = true;
            Step(2);
            Assert.DoesNotContain(ownerless, game.GetGroup(GameMatcher.Character).GetEntities());
            // An eyeball with a null owner must not stop EyeBallSystem, run here once by hand at
            // dusk.
            game.GetGroup(GameMatcher.EyeBall).GetEntities()[0].ReplaceOwner(null);
            game.ReplaceDayStatus(DayStatus.Dusk);
            new EyeBallSystem(Contexts.sharedInstance).Execute();
            Fish(1).isDead = true;
            Step(2);
            // With the local fish dead, the tutorial still creates its small and large players
            // under ids 100 and 101.
            new NewBiCreateObjTask().Execute(new Config.NewBieConfig { Condition = "LittlePlayer" });
            new NewBiCreateObjTask().Execute(new Config.NewBieConfig { Condition = "LargerPlayer" });
            Assert.True(game.GetEntityWithPlayerId(100).hasControlledCharacter && game.GetEntityWithPlayerId(101).hasControlledCharacter);
        }

        [Fact]
        public void AViewTakesTheLayerItsEntityIsGiven()
        {
            Still();
            Fish(1).ReplaceLayer(EnumLayer.Item);
            Step(1);
            // After one step the layer lands on the GameObject behind the entity's view.
            Assert.Equal((int)EnumLayer.Item, ((UView)Fish(1).view.value).gameObject.layer);
        }
    }
}

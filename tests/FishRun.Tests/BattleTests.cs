/*
 * Drives the battle through two harnesses. BattleTests launches separate player processes through
 * PlayerRun and reads their text dumps ("world", "screen") with regexes. BattleRuleTests boots the
 * engine inside this process through StandInPlayer and checks proxies, systems and the input
 * encoder directly. Fish parses fish positions out of a world dump, Value pulls one float out of a
 * screen dump, and Settled runs frames until the world dump stops changing. BattleRuleTests shares
 * process-wide state (Contexts.sharedInstance, AppFacade proxies, NetworkManager,
 * StandInPlayer.FixedStep), so each of its tests puts that state back in a finally block;
 * LockStepTests reuses its Battle and Quit.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using AutoGen;
using Communication;
using Framework.Message;
using Framework.Network;
using Framework.Queue;
using UnityEngine;
using Xunit;

namespace FishRun.Tests
{
    // The battle jobs, played in LOCAL mode (frames from the in-process Server) but for the two-client lock-step.
    public class BattleTests
    {
        /// <summary>
        /// Starts a player process on a fresh device in the BootLocal scene and blocks until the
        /// CountDown label shows text starting with "0", so each caller begins with the battle HUD
        /// already up.
        /// </summary>
        private static PlayerRun Local()
        {
            var run = new PlayerRun(PlayerRun.NewDevice(), "--scene", "BootLocal", "--fast");
            run.WaitFor("CountDown \"0");
            return run;
        }

        // The fish in `world` order; the local player's is made first.
        private static List<Vector2> Fish(string world)
        {
            // Each match captures the first two numbers after "/Player (", and the pattern needs a
            // comma after the second; for example "/Player (-20, 12, 0)" yields (-20, 12). Both
            // values go through F, so the decimal point is read the same under any culture.
            return Regex.Matches(world, @"/Player \((-?[\d.]+), (-?[\d.]+),")
                .Select(m => new Vector2(F(m.Groups[1].Value), F(m.Groups[2].Value))).ToList();
        }

        /// <summary>
        /// Invariant culture makes "1.5" parse as one and a half even on a machine whose culture
        /// uses a comma as the decimal separator.
        /// </summary>
        private static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

        /// <summary>
        /// Parses group 1 of the first match. When nothing matches, the group value is empty,
        /// float.Parse throws, and the test fails.
        /// </summary>
        private static float Value(string screen, string pattern) { return F(Regex.Match(screen, pattern).Groups[1].Value); }

        [Fact]
        public void LoadPlacesTheRoomPlayerAndSevenAiSeatsAtBornPoints()
        {
            // The using block disposes the run whether the assertions pass or fail.
            using (var run = Local())
            {
                var fish = Fish(run.Do("world"));
                // Eight fish means the room's one player plus seven AI seats. Index 0 is the local
                // fish, because Fish keeps world order.
                Assert.Equal(8, fish.Count);
                // The local fish must start on the born-point grid, with x one of -20, 0 or 20 and
                // y one of -12, 0 or 12.
                Assert.Contains(fish[0].x, new[] { -20f, 0f, 20f });
                Assert.Contains(fish[0].y, new[] { -12f, 0f, 12f });
                // The score list must have one PlayerScoreItem row per seat.
                Assert.Equal(8, Regex.Matches(run.Do("screen"), "PlayerScoreItem").Count);
            }
        }

        [Fact]
        public void TwoClientsFedTheSameFramesKeepTheSamePositions()
        {
            // The server is stopped partway through the test to cut off new frames. It is stopped
            // again in finally, so a failed assertion does not leave it running.
            var server = SignInTests.StartServer(0);
            try
            {
                using (var master = SignInTests.Home(server))
                using (var member = SignInTests.Home(server))
                {
                    master.Do("click CreateRoomBtn");
                    // Waits for the master's room screen, shown by ButtonStartGame, and takes the
                    // digits after the room-number label. The member then joins with that id.
                    string id = Regex.Match(master.WaitFor("ButtonStartGame"), "房间号: (\\d+)").Groups[1].Value;
                    member.Do("click SearchRoomBtn");
                    member.Do("type InputRoomId " + id);
                    member.Do("click OKBtn");
                    // The master presses start only after the member's screen shows WaiteOther.
                    member.WaitFor("WaiteOther");
                    master.Do("click ButtonStartGame");
                    // Polls in half-second steps, at most 40 of them (20 seconds), until both
                    // clients report at least one fish.
                    for (int i = 0; i < 40 && !(Fish(master.Do("world")).Any() && Fish(member.Do("world")).Any()); i++)
                        Wait(master, member);
                    var start = Fish(master.Do("world"))[0];
                    // Drags right for half a second, then releases, so the move input reaches the
                    // server while it is still running.
                    master.Do("drag Joystick 50 0");
                    Wait(master, member);
                    master.Do("release Joystick");
                    Wait(master, member);
                    // With the server stopped, no new frames arrive, so each client can only run
                    // the frames it already received.
                    server.Stop();
                    string world = Settled(master);

                    // The master's fish moved, which shows the drag went out as input. The
                    // member's settled world must equal the master's exactly.
                    Assert.NotEqual(start, Fish(world)[0]);
                    Assert.Equal(world, Settled(member));
                }
            }
            finally
            {
                server.Stop();
            }
        }

        // Half a second of frames on each client at the same time.
        private static void Wait(params PlayerRun[] runs)
        {
            // Parallel.ForEach runs the waits at the same time, so every client advances through
            // the same real-time window rather than one after another.
            System.Threading.Tasks.Parallel.ForEach(runs, run => run.Do("wait 0.5"));
        }

        // Runs frames until nothing moves, that is until every frame the client got has run; screen
        // positions are left out, since each client's camera follows its own fish.
        private static string Settled(PlayerRun run)
        {
            string last = null, world;
            // The lazy pattern drops each " screen (...)" part, so only per-client camera
            // coordinates are removed. The loop ends when two dumps taken half a second apart are
            // identical.
            while ((world = Regex.Replace(run.Do("world"), @" screen \(.*?\)", "")) != last)
            {
                last = world;
                run.Do("wait 0.5");
            }
            return world;
        }

        [Fact]
        public void DraggingTheJoystickMovesTheLocalFishAndReleasingStopsIt()
        {
            using (var run = Local())
            {
                // Starting position of the local fish, index 0.
                var start = Fish(run.Do("world"))[0];
                // Holding the stick 50 to the right for one second must move x by more than 2
                // while y stays the same.
                run.Do("drag Joystick 50 0");
                run.Do("wait 1");
                var moved = Fish(run.Do("world"))[0];
                // After release, a half-second pause lets any remaining motion finish. The
                // position must then hold still for another second.
                run.Do("release Joystick");
                run.Do("wait 0.5");
                var stopped = Fish(run.Do("world"))[0];
                run.Do("wait 1");

                // The message shows both x values when the assertion fails.
                Assert.True(moved.x > start.x + 2, moved.x + " after " + start.x);
                Assert.Equal(start.y, moved.y);
                Assert.Equal(stopped, Fish(run.Do("world"))[0]);
            }
        }

        [Fact]
        public void SpeedSpendsManaAndAcceleratesTheFish()
        {
            using (var run = Local())
            {
                // Mana before the skill, read from the slider value on the screen.
                float mana = Value(run.Do("screen"), @"Mana slider=([\d.]+)");
                var start = Fish(run.Do("world"))[0];
                // Within half a second, Speed must cost at least 20 mana, leave SpeedFilled with a
                // fill value of 0.x, and carry the fish more than 3 units right.
                run.Do("click Speed");
                run.Do("wait 0.5");
                string screen = run.Do("screen");

                Assert.Matches(@"SpeedFilled fill=0\.\d", screen);
                Assert.True(Value(screen, @"Mana slider=([\d.]+)") <= mana - 20, screen);
                Assert.True(Fish(run.Do("world"))[0].x > start.x + 3);
            }
        }

        [Fact]
        public void GameOverShowsTheRankingThenTheTierThenTheRoom()
        {
            using (var run = Local())
            {
                // Waits 91 seconds so the countdown runs out; the HUD test sees it at 01:2x three
                // seconds into a battle.
                run.Do("wait 91");
                string ranking = run.Do("screen");
                // Each match pairs a Score with the AwardScore on the next line. There are eight
                // rows, the top row's award is 30, and the scores must not increase down the list.
                var scores = Regex.Matches(ranking, @"Score ""(\d+)""\n\s*AwardScore ""(\d+)""");
                Assert.Equal(8, scores.Count);
                Assert.Equal("30", scores[0].Groups[2].Value);
                var values = scores.Select(m => int.Parse(m.Groups[1].Value)).ToList();
                Assert.Equal(values.OrderByDescending(v => v), values);

                // The first Continue moves to the tier screen, whose Congratulation text holds a
                // number of points. The second Continue goes back to RoomUI.
                run.Do("click ContinueBtn");
                run.Do("wait 0.5");
                Assert.Matches(@"Congratulation ""获得 \d+ 段位积分""", run.Do("screen"));
                run.Do("click ContinueBtn");
                Assert.Contains("RoomUI", run.WaitFor("RoomUI"));
            }
        }
    }

    // The rules the battle jobs rest on, and the HUD/camera job, run in this process.
    [Collection("Engine")]
    public class BattleRuleTests
    {
        // A LOCAL battle (BootLocal) run for the given seconds, from the same random state whatever ran before.
        internal static void Battle(float seconds)
        {
            // Seeding 1 before Boot gives every call the same random sequence. FixedStep is set
            // before Boot so the whole run uses it.
            RandomHelper.InitSeed(1);
            StandInPlayer.FixedStep = true;
            StandInPlayer.Boot("BootLocal");
            StandInPlayer.Wait(seconds);
        }

        // Leaves the battle the way the game does, then quits, so the next test starts clean.
        internal static void Quit()
        {
            // The scene changes first, then the local server is destroyed, then Main; Main.Destroy
            // leaves nothing for the next Boot to inherit.
            Main.ChangeScene<MainScene>();
            NetworkManager.Instance.DestroyLocalServer();
            Main.Destroy();
        }

        // The game started in CHANNEL mode (config and proxies), with user 5 in a room after user 7.
        private static BattleProxy Seats()
        {
            // Waits two seconds after Boot for config and proxies, then fakes signed-in user 5 in
            // a room where user 7 is master and listed first.
            StandInPlayer.FixedStep = true;
            StandInPlayer.Boot("Boot");
            StandInPlayer.Wait(2);
            AppFacade.RetrieveProxy<UserProxy>().Data = new UserData { UserId = 5 };
            AppFacade.RetrieveProxy<RoomProxy>().SetRoomData(new RoomData { PlayerList = new List<RoomPlayerData> {
                new RoomPlayerData { UserId = 7, IsMaster = true }, new RoomPlayerData { UserId = 5 } } });
            // SetData seats players from the room data. The proxy is not registered with AppFacade
            // here; callers that need it registered do that themselves.
            var battle = new BattleProxy();
            battle.SetData();
            return battle;
        }

        [Fact]
        public void HudAndCameraFollowTheLocalFish()
        {
            // Three seconds of a seeded local battle, so the HUD has had time to lay out and the
            // countdown has moved.
            Battle(3);
            try
            {
                string screen = StandInPlayer.Command("screen");
                var fish = Contexts.sharedInstance.game.localPlayer.value.controlledCharacter.value;
                var camera = Camera.main;
                // A row is a single-digit rank followed by a Name line and a Score line. The ranks
                // must read 1 to 8 in display order, and the scores must not increase.
                var rows = Regex.Matches(screen, @"rank ""(\d)""\n\s*Name ""[^""]*""\n\s*Score ""(\d+)""");
                var scores = rows.Select(m => int.Parse(m.Groups[2].Value)).ToList();

                Assert.Equal("12345678", string.Concat(rows.Select(m => m.Groups[1].Value)));
                Assert.Equal(scores.OrderByDescending(v => v), scores);
                Assert.Contains("Level \"Lv:1\"", screen);
                // The countdown must read 01:2x three seconds in.
                Assert.Matches(@"CountDown ""01:2\d""", screen);
                // There are eight head HUD clones, but only one ManaSlider, the local fish's.
                Assert.Equal(8, Regex.Matches(screen, @"PlayerHUD\(Clone\)").Count);
                Assert.Single(Regex.Matches(screen, "ManaSlider slider="));
                // The camera matches the local fish's x and y to 3 decimals, and its orthographic
                // size matches the fish config's CameraSize to 1 decimal.
                Assert.Equal(fish.position.value.x, camera.transform.position.x, 3);
                Assert.Equal(fish.position.value.y, camera.transform.position.y, 3);
                Assert.Equal(fish.characterConfig.value.CameraSize, camera.orthographicSize, 1);
                // The head HUD's anchored position must equal UIManager's world-to-UI conversion
                // of the fish position.
                Assert.Equal(UIManager.WorldPosToUIPos(fish.position.value), ((RectTransform)fish.headSlot.value.playerHUD.value.transform).anchoredPosition3D);
                // The head HUD's bar takes a new level's bounds before the mana.
                fish.ReplaceMana(500);
                // One 0.1-second wait is enough for the systems to push the new mana into the
                // slider.
                StandInPlayer.Wait(0.1f);
                Assert.Contains("ManaSlider slider=500", StandInPlayer.Command("screen"));
            }
            finally
            {
                Quit();
            }
        }

        // A deform input names the shapechanger by id, so every client must count ids alike whatever it played before.
        [Fact]
        public void EachBattleGivesItsShapechangersTheSameIds()
        {
            // Collects the ids of all Shapechanger entities and sorts them, so only the set of ids
            // is compared, not the order the group returns them in.
            System.Func<int[]> ids = () => Contexts.sharedInstance.game.GetGroup(GameMatcher.Shapechanger).GetEntities().Select(e => e.id.value).OrderBy(i => i).ToArray();
            Battle(1);
            var first = ids();
            // Quit between the two battles, so the second one starts from a torn-down Main, the
            // same as a fresh client.
            Quit();
            Battle(1);
            try
            {
                Assert.Equal(first, ids());
            }
            finally
            {
                Quit();
            }
        }

        [Fact]
        public void APawnMovedSwimsOnEachFrame()
        {
            // Boots the bare LogicScene and builds a Pawn by hand with a Cube child. Init's nine
            // arguments are used exactly as given.
            StandInPlayer.FixedStep = true;
            StandInPlayer.Boot("LogicScene");
            var pawn = new GameObject("Pawn").AddComponent<Pawn>();
            pawn.cube = new GameObject("Cube").transform;
            pawn.Init(0.1f, 1f, 2f, 1f, 1f, 1f, 0.1f, 5, 110);
            // After a move with direction (0, 1) and 15 frames, the asserted result is x above 0.1
            // and y above 0.
            pawn.Move(new Vector2(0, 1));
            for (int i = 0; i < 15; i++)
                StandInPlayer.Frame();
            Assert.True(pawn.transform.position.x > 0.1f && pawn.transform.position.y > 0, pawn.transform.position.ToString());
            // DestroyImmediate removes both objects at once, since this test does not call Quit.
            Object.DestroyImmediate(pawn.cube.gameObject);
            Object.DestroyImmediate(pawn.gameObject);
        }

        [Fact]
        public void DayPhasesFollowTheConfigAndPositionsStayInTheWorld()
        {
            Battle(0.5f);
            try
            {
                var game = SingletonMono<GameController>.Instance;
                // The day cycle steps Noon to Dusk and Night to Morning.
                Assert.Equal(DayStatus.Dusk, game.GetNextDayStatus(DayStatus.Noon));
                Assert.Equal(DayStatus.Morning, game.GetNextDayStatus(DayStatus.Night));
                // Noon's length with the true flag falls between 25 and 35, and a later call
                // without the flag returns the same value.
                float noon = game.GetDayTime(DayStatus.Noon, true);
                Assert.InRange(noon, 25f, 35f);
                Assert.Equal(noon, game.GetDayTime(DayStatus.Noon));
                Assert.Equal(5f, game.GetDayTime(DayStatus.Morning), 3);
                Assert.Equal(5f, game.GetDayTime(DayStatus.Dusk), 3);
                Assert.Equal(20f, game.GetDayTime(DayStatus.Night), 3);
                // The three GetTimeToNoon asserts fit the second argument being time left in the
                // current phase: from Night, 2 plus Morning's 5 gives 7; from Morning it is 2; at
                // Noon it is 0.
                Assert.Equal(7f, game.GetTimeToNoon(DayStatus.Night, 2f), 3);
                Assert.Equal(2f, game.GetTimeToNoon(DayStatus.Morning, 2f));
                Assert.Equal(0f, game.GetTimeToNoon(DayStatus.Noon, 2f));
                // LimitPosInWorld clamps x to 30 and y to -20 and keeps z. A point already inside,
                // (-3, 4, 0), comes back unchanged.
                Assert.Equal(new Vector3(30, -20, 1), game.LimitPosInWorld(new Vector3(45, -99, 1)));
                Assert.Equal(new Vector3(-3, 4, 0), game.LimitPosInWorld(new Vector3(-3, 4, 0)));
            }
            finally
            {
                Quit();
            }
        }

        [Fact]
        public void SetDataSeatsTheRoomThenAiAndRanksByScoreThenId()
        {
            var battle = Seats();
            try
            {
                // The local player is seat 2, because user 5 follows master user 7 in the room
                // list.
                Assert.Equal(2, battle.LocalPlayerId);
                // Seats 1 to 8 hold the room players in list order, then AI user ids counting down
                // from 9998.
                Assert.Equal(new[] { 7, 5, 9998, 9997, 9996, 9995, 9994, 9993 }, Enumerable.Range(1, 8).Select(id => battle.GetPlayer(id).UserId));
                Assert.True(battle.GetPlayer(1).IsMaster && !battle.GetPlayer(1).IsPlayerAI);
                Assert.True(battle.GetPlayer(3).IsPlayerAI && battle.GetPlayer(8).IsPlayerAI);
                // SetData consumes the room data, leaving the RoomProxy empty.
                Assert.Null(AppFacade.RetrieveProxy<RoomProxy>().Data);

                // The two scores of 50 tie, and the smaller id goes first (4 before 6). Next comes
                // 10, then the zero scores by id: 1, 3, 5, 7, 8. Each Rank equals the player's
                // position in this order.
                battle.SetScore(4, 50);
                battle.SetScore(6, 50);
                battle.SetScore(2, 10);
                battle.SortScore();
                Assert.Equal(new[] { 4, 6, 2, 1, 3, 5, 7, 8 }, battle.SortPlayers.Select(p => p.Id));
                Assert.Equal(Enumerable.Range(1, 8), battle.SortPlayers.Select(p => p.Rank));
            }
            finally
            {
                AppFacade.RetrieveProxy<UserProxy>().Data = null;
            }
        }

        [Fact]
        public void InputIsEncodedAsFrameCommandsWithoutRepeatedMoves()
        {
            // Registers the seat proxy so BattleInput and the local server know about local player
            // 2.
            AppFacade.RegisterProxy(Seats());
            var contexts = Contexts.sharedInstance;
            var network = NetworkManager.Instance;
            try
            {
                // A bare fish and a player entity with PlayerId 2 that controls it; this is the
                // minimum the input code looks up.
                var fish = contexts.game.CreateEntity();
                var player = contexts.game.CreateEntity();
                player.AddPlayerId(2);
                player.AddControlledCharacter(fish);
                StandInPlayer.FixedStep = false;
                // The local server is created and sent CSResourceLoaded before any input, as a
                // loaded client would do.
                network.CreateLocalServer();
                network.SendMsgToServer(new CSResourceLoaded());

                // Expected types 2,3,2,1,4,5, traced: the first right move (2), the repeated right
                // move dropped, the stop (3), right again (2), the spell (1), the deform (4), the
                // undeform (5). With isChangeSoul set on the fish, the final move up produces no
                // command.
                var input = new BattleInput();
                input.Move(Vector3.right);
                input.Move(Vector3.right);
                input.MoveStop();
                input.Move(Vector3.right);
                input.CastSpell(1001, Vector3.zero);
                input.DoDeform(9);
                input.UnDoDeform();
                fish.isChangeSoul = true;
                input.Move(Vector3.up);
                // CollectionInput sends the gathered commands. The short sleep and one Main.Update
                // let the local server answer into the message queue.
                input.CollectionInput();
                System.Threading.Thread.Sleep(5);
                Main.Update();

                FrameData frame = null;
                // Drains the whole queue, keeping the first FrameData of the last SCFrame.
                // Messages of other types leave frame as it was.
                for (MessageElement m; (m = MessageQueue.Instance.Dequeue()) != null;)
                    frame = (m.GetMessageBody() as SCFrame)?.FrameData[0] ?? frame;
                // Each command is stored as Thrift bytes and decoded back into a FrameCommand.
                var commands = frame.CommandList.Select(bytes =>
                {
                    var command = new FrameCommand();
                    ThriftSerialize.DeSerialize(command, bytes);
                    return command;
                }).ToList();
                Assert.Equal(new[] { 2, 3, 2, 1, 4, 5 }, commands.Select(c => c.Type));
                // Every command carries operator id 2, the local player's seat.
                Assert.All(commands, c => Assert.Equal(2, c.OperateId));
                Assert.Equal(Vector3.right, VectorUtil.ToVector3(commands[0].Dir));
                Assert.Equal(1001, commands[3].Argv1);
                Assert.Equal(9, commands[4].Argv1);
            }
            finally
            {
                // Cleanup undoes each change in turn: local server, FixedStep back to true,
                // contexts reset and cleared, battle proxy removed, user data cleared.
                network.DestroyLocalServer();
                StandInPlayer.FixedStep = true;
                contexts.Reset();
                Contexts.sharedInstance = null;
                AppFacade.RemoveProxy<BattleProxy>();
                AppFacade.RetrieveProxy<UserProxy>().Data = null;
            }
        }
    }
}

/*
 * Tests the home screen, rank list, quick match and rooms against a server started for each test
 * instance and stopped in Dispose; a test signs in one or two PlayerRun clients through
 * SignInTests.Home. HomeRuleTests boots the engine in this process to check UserProxy's tier
 * bands, the matching-failure screen and RoomProxy's match type.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AutoGen;
using GameServer;
using UnityEngine;
using Xunit;

namespace FishRun.Tests
{
    public class HomeTests : IDisposable
    {
        private readonly StandInServer _server = SignInTests.StartServer(0);

        public void Dispose() { _server.Stop(); }

        // The log is read beside the screen, so its line may come a moment after BattleUI shows.
        private static string Seed(PlayerRun run)
        {
            // Polls the log at most 51 times, 100 ms apart, holding a lock on run.Log while
            // reading it. It returns an empty string if no " seek = " line appears within about
            // five seconds.
            for (int i = 0; ; i++)
            {
                string seed;
                lock (run.Log)
                    seed = Regex.Match(run.Log.ToString(), " seek = (-?\\d+)").Groups[1].Value;
                if (seed != "" || i == 50)
                    return seed;
                System.Threading.Thread.Sleep(100);
            }
        }

        [Fact]
        public void HomeShowsTheTierAndACheckedRenameReachesTheRankList()
        {
            using (var run = SignInTests.Home(_server))
            {
                string home = run.Do("screen");
                // A fresh user sees ID 000001, tier sprite 1, the first star lit, the second dark,
                // and a score of 0/20.
                Assert.Contains("paragraphName \"ID: 000001\"", home);
                Assert.Contains("DivisionImg sprite=1_big", home);
                Assert.Contains("Star1 sprite=lightStar_min", home);
                Assert.Contains("Star2 sprite=darkStar_mini", home);
                Assert.Contains("DivisionScore \"0/20\"", home);

                // A valid 12-character name is typed first. Each invalid name after it must bring
                // up its own tip: too long for 13 letters and for five Chinese characters, a
                // sensitive word for "admin", and a character-set error for the hyphen.
                run.Do("type NameInput abcdefghijk_");
                foreach (var (name, tip) in new[] { ("abcdefghijklm", "名字过长"), ("admin", "名字中不能有敏感词汇"), ("鱼鱼鱼鱼鱼", "名字过长"), ("a-b", "名字只能由中文、英文或者下划线组成") })
                {
                    run.Do("type NameInput " + name);
                    Assert.Contains("Tips \"" + tip, run.Do("screen"));
                }
                // Registers a second known user so the rank list has a Player2 row.
                SignInTests.KnownUser(_server.Port, PlayerRun.NewDevice());
                run.Do("click RankBtn");
                string rank = run.WaitFor("Player2");
                // Player2 is ranked 2 with a silver star, and the signed-in user is ranked 1 with
                // a gold star under the valid name typed earlier.
                Assert.Contains("RankText \"2\"\n            ScoreImg sprite=SilverStar\n            Division sprite=1\n            Name \"Player2\"", rank);
                Assert.Contains("SelRankParent\n        RankItemUI\n          ItemBg\n          RankText \"1\"\n          ScoreImg sprite=GoldStar\n          Division sprite=1\n          Name \"abcdefghijk_\"", rank);
                run.Do("click BackBtn");
                Assert.DoesNotContain("RankUI", run.Do("screen"));
            }
        }

        [Fact]
        public void QuickMatchCanBeCancelledAndOtherwiseEntersTheBattle()
        {
            using (var run = SignInTests.Home(_server))
            {
                // Cancels the first match, then matches again and expects BattleUI and a seed line
                // in the log.
                run.Do("click ButtonMatch");
                run.Do("wait 0.2");
                Assert.Contains("Matching \"匹配中", run.Do("screen"));
                run.Do("click CancelBtn");
                run.Do("wait 0.3");
                Assert.DoesNotContain("MatchingUI", run.Do("screen"));
                run.Do("click ButtonMatch");
                Assert.Contains("BattleUI", run.WaitFor("BattleUI"));
                Assert.NotEmpty(Seed(run));
            }
        }

        private static string CreateAndJoin(PlayerRun master, PlayerRun member)
        {
            master.Do("click CreateRoomBtn");
            // Reads the room number from the RoomId label once the start button shows, and checks
            // that each side then sees the other.
            string id = Regex.Match(master.WaitFor("ButtonStartGame"), "RoomId \"房间号: (\\d+)\"").Groups[1].Value;
            member.Do("click SearchRoomBtn");
            member.Do("type InputRoomId " + id);
            member.Do("click OKBtn");
            Assert.Contains("RoomUI", member.WaitFor("WaiteOther"));
            Assert.Contains("Name \"Player2\"", master.WaitFor("Player2"));
            return id;
        }

        [Fact]
        public void RoomIsCreatedJoinedByNumberAndLeft()
        {
            using (var master = SignInTests.Home(_server))
            using (var member = SignInTests.Home(_server))
            {
                // Joining the nonexistent room 999 must show the join-failed tip; BtnConfirm
                // closes it before the real join.
                member.Do("click SearchRoomBtn");
                member.Do("type InputRoomId 999");
                member.Do("click OKBtn");
                Assert.Contains("TxtTip \"加入房间失败\"", member.WaitFor("加入房间失败"));
                member.Do("click BtnConfirm");

                CreateAndJoin(master, member);
                // After the member exits to Home, 0.3 seconds is allowed for the master's room
                // list to drop Player2.
                member.Do("click ExitBtn");
                Assert.Contains("HomeUI", member.WaitFor("LogoutBtn"));
                master.Do("wait 0.3");
                string room = master.Do("screen");
                Assert.DoesNotContain("Player2", room);
                Assert.Contains("Player1", room);
            }
        }

        [Fact]
        public void RoomMasterStartsTheBattleForEveryMemberWithOneSeed()
        {
            using (var master = SignInTests.Home(_server))
            using (var member = SignInTests.Home(_server))
            {
                CreateAndJoin(master, member);
                // Starting shows MatchingUI on the master before BattleUI. Both clients must log
                // the same non-empty seed.
                master.Do("click ButtonStartGame");
                Assert.Contains("MatchingUI", master.WaitFor("Matching"));
                Assert.Contains("BattleUI", master.WaitFor("BattleUI"));
                Assert.Contains("BattleUI", member.WaitFor("BattleUI"));
                Assert.NotEmpty(Seed(master));
                Assert.Equal(Seed(master), Seed(member));
            }
        }
    }

    [Collection("Engine")]
    public class HomeRuleTests
    {
        /// <summary>
        /// Boots the normal Boot scene and allows one second for config and proxies.
        /// </summary>
        private static void Boot()
        {
            StandInPlayer.FixedStep = true;
            StandInPlayer.Boot("Boot");
            StandInPlayer.Wait(1);
        }

        [Fact]
        public void ParagraphVoAtTheBandEdges()
        {
            Boot();
            try
            {
                var user = new UserProxy();
                Assert.Null(user.GetParagraphVo(-1));
                // Each tuple is (score, tier Id, lit stars, band min, band max). For example, 20
                // is tier 1 with 2 stars in band 20 to 40, and any score from 600 up stays at tier
                // 4 with the band 600 to 600.
                foreach (var (score, tier, stars, min, max) in new[] { (0, 1, 1, 0, 20), (19, 1, 1, 0, 20), (20, 1, 2, 20, 40), (80, 1, 5, 80, 99),
                    (99, 1, 5, 80, 99), (100, 2, 1, 100, 140), (599, 3, 5, 540, 599), (600, 4, 1, 600, 600), (5000, 4, 1, 600, 600) })
                {
                    var vo = user.GetParagraphVo(score);
                    Assert.Equal((tier, stars, min, max), (vo.config.Id, vo.activeStarCount, vo.min, vo.max));
                }
            }
            finally
            {
                Main.Destroy();
            }
        }

        [Fact]
        public void AFailedMatchClosesTheMatchingScreenWithATip()
        {
            Boot();
            AppFacade.RetrieveProxy<UserProxy>().Data = new UserData { UserId = 5 };
            try
            {
                UIManager.Show<MatchingUI, MatchingMediator>(UILayer.BASE_LAYER, true);
                // A Result of 1 must close the matching screen and show the match-failed tip
                // within 0.1 seconds.
                AppFacade.SendNotification("Room.MatchingFailed", new SCQuickMatch { Result = 1 });
                StandInPlayer.Wait(0.1f);
                string screen = StandInPlayer.Command("screen");
                Assert.DoesNotContain("MatchingUI", screen);
                Assert.Contains("匹配玩家失败", screen);
            }
            finally
            {
                AppFacade.RetrieveProxy<UserProxy>().Data = null;
                Main.Destroy();
            }
        }

        [Fact]
        public void FilterMatchDataTellsAFreshMatchFromOneInARoom()
        {
            Boot();
            try
            {
                // With room 4 already set, the first FilterMatchData reports Match and the second
                // reports InRoom; RoomId follows the latest data each time.
                var room = new RoomProxy();
                room.SetRoomData(new RoomData { RoomId = 4 });
                room.FilterMatchData(new RoomData { RoomId = 5, PlayerList = new List<RoomPlayerData>() });
                Assert.Equal(MatchType.Match, room.MatchT);
                Assert.Equal(5, room.RoomId);
                room.FilterMatchData(new RoomData { RoomId = 6, PlayerList = new List<RoomPlayerData>() });
                Assert.Equal(MatchType.InRoom, room.MatchT);
                Assert.Equal(6, room.RoomId);
            }
            finally
            {
                Main.Destroy();
            }
        }
    }
}

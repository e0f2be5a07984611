using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Config;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using Xunit;

namespace FishRun.Tests
{
    // The tutorial of a new user, with the stand-in server, in real time.
    public class TutorialTests : IDisposable
    {
        private readonly GameServer.StandInServer _server = SignInTests.StartServer(0);

        public void Dispose() { _server.Stop(); }

        private static float F(Group g) { return float.Parse(g.Value, CultureInfo.InvariantCulture); }

        // Steers the local fish (the first Player in `world`) at the nearest other object of that
        // name until the screen shows the text.
        private static void Chase(PlayerRun run, string name, string until)
        {
            for (int i = 0; i < 120 && !run.Do("screen").Contains(until); i++)
            {
                var all = Regex.Matches(run.Do("world"), @"/(\w+) \((-?[\d.]+), (-?[\d.]+),")
                    .Select(m => (Name: m.Groups[1].Value, X: F(m.Groups[2]), Y: F(m.Groups[3]))).ToList();
                var me = all.First(o => o.Name == "Player");
                var near = all.Where(o => o.Name == name && o != me).OrderBy(o => Math.Abs(o.X - me.X) + Math.Abs(o.Y - me.Y)).ToList();
                if (near.Count > 0)
                {
                    float dx = near[0].X - me.X, dy = near[0].Y - me.Y, n = Math.Max(0.01f, (float)Math.Sqrt(dx * dx + dy * dy));
                    run.Do(string.Format("drag Joystick {0} {1}", (int)(dx / n * 50), (int)(dy / n * 50)));
                }
                run.Do("wait 0.25");
            }
            Assert.Contains(until, run.Do("screen"));
        }

        // Tourist login of a fresh device, up to the tutorial's first dialog.
        private PlayerRun Tutorial()
        {
            var run = SignInTests.Connect(_server.Port);
            run.WaitFor("TouristBtn");
            run.Do("click TouristBtn");
            Assert.Contains("Title \"向导\"", run.WaitFor("DialogLayer"));
            return run;
        }

        // The server's user is no longer a novice: the next start goes straight home.
        private void NextStartGoesHome(PlayerRun first)
        {
            first.Do("quit");
            using (var again = SignInTests.Connect(_server.Port, first.Device))
                Assert.Contains("HomeUI", again.WaitFor("LogoutBtn"));
        }

        [Fact]
        public void NewUserPlaysTheTutorialToTheEndThenGoesHome()
        {
            var run = Tutorial();
            // The first click finishes the typing; a later one, 1.5 s after the dialog showed, moves on.
            run.Do("click DialogLayer");
            Assert.Contains("Content \"欢迎来到大海！跟我学习怎样长成一条大鱼吧。\"", run.Do("screen"));
            run.Do("wait 1.5");
            run.Do("click DialogLayer");
            string screen = run.Do("screen");
            Assert.DoesNotContain("DialogLayer", screen);
            Assert.Contains("Joystick [drag]", screen);
            Assert.Contains("TipTitle \"移动\"", screen);
            run.Do("click Tip");
            // Stars to level 2 bring the little fish; eating it brings the big one and the shield.
            Chase(run, "Star", "Level \"Lv:2\"");
            Chase(run, "Player", "ShieldLayer");
            run.Do("release Joystick");
            // The bite drops the shield and masks Speed; the mask passes a click after 2 s.
            screen = run.WaitFor("MaskLayer");
            Assert.DoesNotContain("ShieldLayer", screen);
            Assert.Contains("Speed [click]", screen);
            run.Do("wait 2");
            run.Do("click Speed");
            Assert.DoesNotContain("MaskLayer", run.Do("screen"));
            // The third struggle escapes; night, items and the timed free play follow.
            run.Do("wait 0.3");
            run.Do("click Speed");
            run.Do("wait 0.3");
            run.Do("click Speed");
            Assert.Contains("CountDown \"教程还有 00:4", run.WaitFor("教程还有", 3));
            Assert.Contains("GameEndRankUI", run.WaitFor("ContinueBtn", 50));
            run.Do("click ContinueBtn");
            Assert.Contains("HomeUI", run.WaitFor("LogoutBtn"));
            NextStartGoesHome(run);
        }

        [Fact]
        public void SkipConfirmedEndsTheTutorial()
        {
            var run = Tutorial();
            run.Do("click Skip");
            run.Do("click BtnConfirm");
            Assert.Contains("GameEndRankUI", run.WaitFor("ContinueBtn"));
            run.Do("click ContinueBtn");
            Assert.Contains("HomeUI", run.WaitFor("LogoutBtn"));
            NextStartGoesHome(run);
        }
    }

    // The step driver on the shipped rows and a few of its own, in-process.
    [Collection("Engine")]
    public class TutorialStepTests
    {
        private class Recorder : Mediator
        {
            public readonly List<string> Seen = new List<string>();

            public Recorder() : base("TutorialRecorder", null) { }

            public override IList<string> ListNotificationInterests()
            {
                return typeof(NotificationConst).GetFields().Select(f => (string)f.GetValue(null)).Where(n => n.StartsWith("NewBie.")).ToList();
            }

            public override void HandleNotification(INotification n)
            {
                var row = n.Body as NewBieConfig;
                Seen.Add((n.Name + " " + (row != null ? row.Id.ToString() : n.Body)).Trim());
            }
        }

        // Row id -> (Target, Params, NextId).
        private static readonly Dictionary<int, (string, int[], int[])> Rows = new Dictionary<int, (string, int[], int[])>
        {
            { 901, ("Dialog", new int[0], new[] { 902, 18 }) },
            { 902, ("Upgrade", new[] { 3 }, new[] { 903 }) },
            { 903, ("EatOther", new[] { 2 }, new int[0]) },
        };

        private static void Run(Action<NewBieController, List<string>> test)
        {
            StandInPlayer.FixedStep = true;
            StandInPlayer.Boot("Boot");
            StandInPlayer.Wait(2);
            var table = Singleton<ConfigManager>.Instance.TryGetConfig<NewBieConfigTable>().Table;
            foreach (var r in Rows)
                table[r.Key] = new NewBieConfig { Id = r.Key, Target = r.Value.Item1, Condition = "", Content = "", Params = r.Value.Item2.ToList(), NextId = r.Value.Item3.ToList() };
            var recorder = new Recorder();
            AppFacade.RegisterMediator(recorder);
            var controller = NewBieController.Instance;
            controller.InitNewBieTask(true);
            try
            {
                test(controller, recorder.Seen);
            }
            finally
            {
                controller.InitNewBieTask(false);
                AppFacade.RemoveMediator(recorder.MediatorName);
                foreach (int id in Rows.Keys) table.Remove(id);
                Main.Destroy();
            }
        }

        [Fact]
        public void AGoalStepCountsOnlyItsOwnGoalAndMovesOnAfterTheReport()
        {
            Run((c, seen) =>
            {
                c.StartNewBieTask(902);
                c.TargetCompleteCallback(NewBieTarget.EatOther, 5);
                c.TargetCompleteCallback(NewBieTarget.Bited, 1);
                c.TargetCompleteCallback(NewBieTarget.Upgrade, 2);
                StandInPlayer.Wait(0.5f);
                Assert.Equal(NewBieTarget.Upgrade, c.Target);
                // Upgrade counts the level reached; the step moves on 100 ms later.
                c.TargetCompleteCallback(NewBieTarget.Upgrade, 3);
                Assert.Null(c.TargetCompleteCallback);
                StandInPlayer.Wait(0.2f);
                Assert.Equal(NewBieTarget.EatOther, c.Target);
                // Other goals add up to Params[0]; a row with no next row ends the tutorial.
                c.TargetCompleteCallback(NewBieTarget.EatOther, 1);
                StandInPlayer.Wait(0.2f);
                Assert.Empty(seen);
                c.TargetCompleteCallback(NewBieTarget.EatOther, 1);
                StandInPlayer.Wait(0.2f);
                Assert.Equal(new[] { "NewBie.End" }, seen);
                Assert.Null(c.TargetCompleteCallback);
            });
        }

        [Fact]
        public void StepsFollowNextIdInOrderAndTheEndRowEndsTheTutorial()
        {
            Run((c, seen) =>
            {
                // The shipped start: a dialog, then a button shown at once, then a tip.
                c.StartNewBieTask(1);
                c.MoveToNextNewBieStep();
                Assert.Equal(new[] { "NewBie.ShowDialog 1", "NewBie.HideDialog", "NewBie.ShowBtn Joystick", "NewBie.ShowTips 3" }, seen);
                seen.Clear();
                c.StartNewBieTask(901);
                c.MoveToNextNewBieStep(1);
                Assert.Equal(new[] { "NewBie.ShowDialog 901", "NewBie.HideDialog", "NewBie.End" }, seen);
                c.MoveToNextNewBieStep();
                Assert.Equal(3, seen.Count);
                seen.Clear();
                c.StartNewBieTask(901);
                c.MoveToNextNewBieStep();
                Assert.Equal(NewBieTarget.Upgrade, c.Target);
                Assert.NotNull(c.TargetCompleteCallback);
            });
        }
    }
}

/*
 * These tests cover the start path at three levels: a player run with "--fast" whose screen shows
 * the local gateway address, the private version comparison reached through reflection, and
 * OSSManager uploads and downloads against a bucket folder on disk. StartEngineTests boots
 * StandInPlayer in-process and checks the UI layers, the alert mediator's lifecycle and ping
 * handling against a StandInServer. The engine tests change shared static state
 * (StandInPlayer.FixedStep, GameConsts.port, AppFacade commands), so each finally block undoes it
 * and ends with Main.Destroy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using FishRun;
using GameServer;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using Xunit;

namespace FishRun.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheGatewayWithTheLocalServer()
        {
            // Disposing the run ends the player; WaitFor returns the screen text once it contains
            // the given string.
            using (var run = new PlayerRun(PlayerRun.NewDevice(), "--fast"))
                Assert.Contains("Ip \"127.0.0.1\"", run.WaitFor("127.0.0.1"));
        }

        [Fact]
        public void RemoteVersionIsNewerOnlyWhenAPartIsGreater()
        {
            // The method is private and per instance, so both binding flags are needed; if it is
            // renamed, GetMethod returns null and the Invoke below throws.
            var method = typeof(LoginScene).GetMethod("IsNewVersion", BindingFlags.NonPublic | BindingFlags.Instance);
            Func<string, string, bool> newer = (remote, local) => (bool)method.Invoke(new LoginScene(), new object[] { remote, local });

            Assert.False(newer("1.0.0", "1.0.0"));
            // Once an earlier part is smaller, greater later parts do not make the remote newer.
            Assert.False(newer("0.9.9", "1.0.0"));
            Assert.False(newer("1.0.0", "1.0.1"));
            Assert.True(newer("1.0.1", "1.0.0"));
            // With equal leading parts, a remote that has an extra part counts as newer.
            Assert.True(newer("1.2.1", "1.2"));
        }

        [Fact]
        public void OssUploadThenDownloadGoesThroughTheLocalBucket()
        {
            // A fresh folder per run keeps repeated or parallel runs from reading each other's
            // objects; format "N" gives 32 hex digits with no hyphens.
            string folder = "test-" + Guid.NewGuid().ToString("N");
            try
            {
                Assert.True(OSSManager.Instance.Upload(folder + "/a.bin", new byte[] { 1, 2, 3 }));
                Assert.True(OSSManager.Instance.Download(folder + "/a.bin", out List<byte> bytes));
                Assert.Equal(new byte[] { 1, 2, 3 }, bytes);
                // What the version check gets when the object is not there: the retry alert.
                Assert.False(OSSManager.Instance.Download(folder + "/b.bin", out bytes));
            }
            finally
            {
                // Upload writes under PlayerRun.Root/Assets/OSS, so the folder is removed
                // recursively there.
                Directory.Delete(Path.Combine(PlayerRun.Root, "Assets", "OSS", "your-bucket-name", folder), true);
            }
        }
    }

    /// <summary>
    /// Tests in one xUnit collection never run in parallel, which these need because they share the
    /// static engine state.
    /// </summary>
    [Collection("Engine")]
    public class StartEngineTests
    {
        [Fact]
        public void BootFindsTheLayersAndShowsAnAlertWithItsMediator()
        {
            // Set before Boot, so the boot runs with it.
            StandInPlayer.FixedStep = true;
            StandInPlayer.Boot("Boot");
            try
            {
                Assert.Equal("HUDlayer", UIManager.GetLayerTransform(UILayer.HUD_LAYER).name);
                Assert.Equal("baseLayer", UIManager.GetLayerTransform(UILayer.BASE_LAYER).name);
                Assert.Equal("windowLayer", UIManager.GetLayerTransform(UILayer.WINDOW_LAYER).name);
                Assert.Equal("modeLayer", UIManager.GetLayerTransform(UILayer.MODE_LAYER).name);
                Assert.Equal("topLayer", UIManager.GetLayerTransform(UILayer.TOP_LAYER).name);
                Assert.Equal("SysLayer", UIManager.GetLayerTransform(UILayer.SYS_LAYER).name);

                bool confirmed = false;
                new AlertBox().Alert("title", "text", () => confirmed = true);
                Assert.True(AppFacade.HasMediator(AlertMediator.NAME));
                // The screen dump indents each child two spaces under its parent, so the alert is
                // shown on topLayer.
                Assert.Contains("topLayer\n    AlertUI\n      TxtTitle \"title\"\n      TxtTip \"text\"", StandInPlayer.Command("screen"));
                StandInPlayer.Command("click BtnConfirm");
                Assert.True(confirmed);
                Assert.False(AppFacade.HasMediator(AlertMediator.NAME));

                // A confirm that shows the next alert, as the version check's retry does, leaves it open.
                new AlertBox().Alert("title", "text", () => new AlertBox().Alert("retry"));
                StandInPlayer.Command("click BtnConfirm");
                Assert.Contains("TxtTip \"retry\"", StandInPlayer.Command("screen"));
            }
            finally
            {
                Main.Destroy();
            }
        }

        /// <summary>
        /// Count is static because AppFacade creates the command from its type; the test resets it
        /// after registering.
        /// </summary>
        private class PingSeen : SimpleCommand
        {
            public static int Count;
            public override void Execute(INotification notification) { Count++; }
        }

        [Fact]
        public void PingsAreEchoedWhileConnected()
        {
            // Port 0 leaves the choice to the server, so the actual port is read back from
            // server.Port.
            var server = new StandInServer(0);
            server.Start();
            StandInPlayer.FixedStep = true;
            StandInPlayer.Boot("Boot");
            // Set after Boot and before "click Start", so the connection goes to this server.
            GameConsts.port = server.Port;
            try
            {
                StandInPlayer.Wait(1);
                StandInPlayer.Command("click Start");
                AppFacade.RegisterCommand("Game.Ping", typeof(PingSeen));
                PingSeen.Count = 0;
                // Up to 200 rounds of 0.1 s engine time plus 10 ms real sleep give the server
                // thread time to echo; the loop stops at two pings, and the check needs exactly
                // two.
                for (int i = 0; i < 200 && PingSeen.Count < 2; i++)
                {
                    StandInPlayer.Wait(0.1f);
                    System.Threading.Thread.Sleep(10);
                }
                Assert.Equal(2, PingSeen.Count);
            }
            finally
            {
                AppFacade.RemoveCommand("Game.Ping");
                Framework.Network.NetworkManager.Instance.Disconnect();
                // Dispatches what is still queued, so no reply reaches the next test.
                Framework.Network.NetworkManager.Instance.Update();
                // Puts back the port the other tests connect to.
                GameConsts.port = 8844;
                server.Stop();
                Main.Destroy();
            }
        }
    }
}

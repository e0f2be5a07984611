/*
 * Drives sign-in end to end. Each test instance starts a StandInServer on a free port and stops it
 * in Dispose, and each PlayerRun is a real game process given that port. KnownUser prepares an
 * account over raw TCP with GamePack_Thrift frames, Connect starts a run and presses Start, and
 * Home combines the two to reach the home screen. Stored login state is checked by reading the
 * run's PlayerPrefs.json, and the screens are checked through the text the run prints.
 */
using System;
using System.IO;
using System.Net.Sockets;
using AutoGen;
using Framework.Message;
using Framework.Network;
using GameServer;
using Thrift.Protocol;
using Xunit;

namespace FishRun.Tests
{
    public class SignInTests : IDisposable
    {
        /// <summary>
        /// Initialized per test, as xUnit builds a new instance for each one.
        /// </summary>
        private readonly StandInServer _server = StartServer(0);

        public void Dispose() { _server.Stop(); }

        /// <summary>
        /// Port 0 makes the server take a free port, which is read back through Port.
        /// </summary>
        internal static StandInServer StartServer(int port)
        {
            var server = new StandInServer(port);
            server.Start();
            return server;
        }

        /// <summary>The device's tourist account with its tutorial done, as the tutorial's Skip leaves it.</summary>
        internal static void KnownUser(int port, string device)
        {
            using (var client = new TcpClient("127.0.0.1", port))
            {
                var pack = new GamePack_Thrift();
                // Signs in as this device's tourist, marks the tutorial complete, then pings.
                foreach (TBase msg in new TBase[] { new CSTourist { DeviceId = device }, new CSCompleteNovice { IsComplete = true }, new CSPing() })
                {
                    byte[] bytes = pack.Pack(new MessageElement(ThriftMessageHelper.GetMessageId(msg), msg));
                    client.GetStream().Write(bytes, 0, bytes.Length);
                }
                // Replies are read and dropped until the SCPing, which, being sent last, marks the
                // batch as answered.
                while (!(pack.Unpack(client.GetStream()).GetMessageBody() is SCPing)) { }
            }
        }

        public static PlayerRun Connect(int port, string device = null)
        {
            // Without a device a fresh one is made, so no stored token is present.
            var run = new PlayerRun(device ?? PlayerRun.NewDevice(), "--port", port.ToString());
            // Waits for the screen to show the host address before pressing Start.
            run.WaitFor("127.0.0.1");
            run.Do("click Start");
            return run;
        }

        /// <summary>A known user signed in as a tourist, on the home screen.</summary>
        internal static PlayerRun Home(StandInServer server)
        {
            string device = PlayerRun.NewDevice();
            KnownUser(server.Port, device);
            var run = Connect(server.Port, device);
            run.WaitFor("TouristBtn");
            run.Do("click TouristBtn");
            // A known user skips the tutorial and lands on the home screen.
            Assert.Contains("HomeUI", run.WaitFor("LogoutBtn"));
            return run;
        }

        private static string Prefs(PlayerRun run)
        {
            // The same per-device folder that PlayerRun.Dispose deletes.
            return File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UnityStandIn", run.Device, "PlayerPrefs.json"));
        }

        [Fact]
        public void RefusedConnectionAlertsAndItsRetryGoesToTheChosenHost()
        {
            int port = _server.Port;
            // The port stays known after the stop, so the run is refused and a new server on that
            // port is what the retry reaches.
            _server.Stop();
            using (var run = Connect(port))
            {
                Assert.Contains("TxtTip \"网络未连接!\"", run.WaitFor("网络未连接"));
                var server = StartServer(port);
                try
                {
                    // Confirming the alert retries the connection.
                    run.Do("click BtnConfirm");
                    Assert.Contains("SelectLoginUI", run.WaitFor("TouristBtn"));
                }
                finally
                {
                    server.Stop();
                }
            }
        }

        [Fact]
        public void NewTouristStoresTheTokenAndEntersTheTutorial()
        {
            using (var run = Connect(_server.Port))
            {
                run.WaitFor("TouristBtn");
                run.Do("click TouristBtn");
                Assert.Contains("BattleUI", run.WaitFor("BattleUI"));
                // A fresh device has no account, so the tourist sign-in goes straight into the
                // tutorial's battle.
                Assert.Contains("\"LoginTypeKey\":\"TouristLogin\"", Prefs(run));
                Assert.Contains("FishLoginTokenKey", Prefs(run));
            }
        }

        [Fact]
        public void KnownTouristGoesHomeAndNextTimeSignsInWithTheStoredToken()
        {
            var first = Home(_server);
            // quit ends the process without Dispose, which would delete the device's folder and
            // its token.
            first.Do("quit");
            // With the same device, the stored token signs in without the login choice.
            var again = Connect(_server.Port, first.Device);
            Assert.Contains("HomeUI", again.WaitFor("LogoutBtn"));
            again.Do("quit");
            // A server that never issued the token refuses it.
            var other = StartServer(0);
            try
            {
                // The refused token brings back the login choice.
                using (var refused = Connect(other.Port, first.Device))
                    Assert.Contains("SelectLoginUI", refused.WaitFor("TouristBtn"));
            }
            finally
            {
                other.Stop();
            }
        }

        [Fact]
        public void PhoneRegistrationChecksTheNumberAndTheCode()
        {
            using (var run = Connect(_server.Port))
            {
                run.WaitFor("PhoneNumberBtn");
                run.Do("click PhoneNumberBtn");
                // Too short, a wrong leading digit, too long: each is refused with the same tip.
                foreach (string bad in new[] { "1381234567", "12812345678", "138123456789" })
                {
                    run.Do("type PhoneNumberInput " + bad);
                    run.Do("click NextStepBtn");
                    Assert.Contains("Tips \"请输入手机号或者手机号格式不对\"", run.Do("screen"));
                }
                run.Do("type PhoneNumberInput 13812345678");
                run.Do("click NextStepBtn");
                // The code screen shows a countdown in the fifties.
                Assert.Matches("VerificationText \"5\\dS\"", run.WaitFor("VerificationInput"));
                run.Do("click BackStepBtn");
                // Going back clears the number field.
                Assert.Contains("PhoneNumberInput input=\"\"", run.Do("screen"));
                run.Do("click BackBtn");
                run.Do("click PhoneNumberBtn");
                run.Do("type PhoneNumberInput 13812345678");
                run.Do("click NextStepBtn");
                run.WaitFor("VerificationInput");
                // A three-digit code is refused, and four digits register.
                run.Do("type VerificationInput 123");
                run.Do("click RigisterBtn");
                Assert.Contains("Tips2 \"请输入验证码\"", run.Do("screen"));
                run.Do("type VerificationInput 1234");
                run.Do("click RigisterBtn");
                Assert.Contains("BattleUI", run.WaitFor("BattleUI"));
                // Phone login is stored as the login type.
                Assert.Contains("\"LoginTypeKey\":\"PhoneNumberLogin\"", Prefs(run));
            }
        }

        [Fact]
        public void LogoutDeletesTheTokenAndShowsTheLoginChoice()
        {
            using (var run = Home(_server))
            {
                run.Do("click LogoutBtn");
                // Logout asks for confirmation, then removes the stored token.
                run.Do("click BtnConfirm");
                Assert.Contains("SelectLoginUI", run.WaitFor("TouristBtn"));
                Assert.DoesNotContain("FishLoginTokenKey", Prefs(run));
            }
        }

        [Fact]
        public void LostConnectionAlerts()
        {
            using (var run = Home(_server))
            {
                // Stopping the server under a signed-in client raises the lost-connection alert.
                _server.Stop();
                Assert.Contains("TxtTip \"网络连接已中断！\"", run.WaitFor("网络连接已中断"));
            }
        }
    }
}

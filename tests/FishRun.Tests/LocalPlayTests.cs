/*
 * Starts one player process in BootLocal and checks that the battle runs with no server: the first
 * screen showing the countdown has no loading screen, and two seconds later the countdown text has
 * changed.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace FishRun.Tests
{
    public class LocalPlayTests
    {
        [Fact]
        public void LocalStartClosesTheLoadingScreenAndRunsFramesWithNoServer()
        {
            using (var run = new PlayerRun(PlayerRun.NewDevice(), "--scene", "BootLocal", "--fast"))
            {
                string first = run.WaitFor("CountDown \"0");
                Assert.DoesNotContain("DefaultLoading", first);
                run.Do("wait 2");
                Assert.NotEqual(CountDown(first), CountDown(run.Do("screen")));
            }
        }

        private static string CountDown(string screen)
        {
            return Regex.Match(screen, "CountDown \"([^\"]+)\"").Groups[1].Value;
        }
    }
}

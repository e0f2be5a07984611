/*
 * Checks ConfigManager's table loading and lookups inside this process. Load starts Initialize the
 * way the game does, then advances up to 300 engine frames until the completion callback fires, so
 * later lookups can run synchronously. Other tests cover AssetsLoader reading two files at once,
 * exact-match shield words, and IpConfig's three-field line parser.
 */
using System;
using System.Linq;
using Thrift.Protocol;
using UnityEngine;
using Xunit;

namespace FishRun.Tests
{
    [Collection("Engine")]
    public class ConfigTests
    {
        // Initialize as ConfigConstructor calls it, with frames run until the callback comes.
        private static ConfigManager Load(Action done = null)
        {
            StandInPlayer.FixedStep = true;
            var config = new ConfigManager();
            bool loaded = false;
            config.Initialize(() => { loaded = true; done?.Invoke(); });
            // At most 300 frames are run. If loading never finishes, the ConfigManager is returned
            // anyway and the lookups then fail.
            for (int i = 0; i < 300 && !loaded; i++) StandInPlayer.Frame();
            return config;
        }

        [Fact]
        public void InitializeLoadsEveryShippedTableAndCallsBackOnce()
        {
            int calls = 0;
            var config = Load(() => calls++);
            // An extra second of frames shows the callback does not fire a second time.
            StandInPlayer.Wait(1);

            Assert.Equal(1, calls);
            // Reflection finds every TBase type whose name ends in ConfigTable; there must be 13.
            // Each one must be returned by the generic TryGetConfig with a non-empty Table
            // dictionary.
            var tables = typeof(ConfigManager).Assembly.GetTypes().Where(t => typeof(TBase).IsAssignableFrom(t) && t.Name.EndsWith("ConfigTable")).ToList();
            Assert.Equal(13, tables.Count);
            foreach (var t in tables)
            {
                object table = typeof(ConfigManager).GetMethod("TryGetConfig").MakeGenericMethod(t).Invoke(config, null);
                Assert.True(table != null && ((System.Collections.IDictionary)t.GetProperty("Table").GetValue(table)).Count > 0, t.Name);
            }
            Assert.Equal("127.0.0.1", config.GetIpConfigs()[1].Ip);
            Assert.Equal("1.0.0", config.GetVersion());
            Assert.NotEmpty(config.GetAINames());
        }

        [Fact]
        public void LoadBytesHandsEachCallerItsOwnFile()
        {
            StandInPlayer.FixedStep = true;
            byte[] ip = null, version = null;
            // Two loads are in flight at the same time, and each callback must receive its own
            // file's bytes.
            SingletonMono<AssetsLoader>.Instance.LoadBytes("/IPConfig.csv", bytes => ip = bytes);
            SingletonMono<AssetsLoader>.Instance.LoadBytes("/VersionInfo.ver", bytes => version = bytes);
            StandInPlayer.Wait(0.2f);
            Assert.Contains("127.0.0.1", System.Text.Encoding.UTF8.GetString(ip));
            Assert.Contains("1.0.0", System.Text.Encoding.UTF8.GetString(version));
        }

        [Fact]
        public void LookupsReturnTheRowsOrNullForAMissingKey()
        {
            var config = Load();

            // Fish configs go up to level 7; level 8 returns null.
            Assert.Equal("Models/FishGiant", config.GetFishConfigByLevel(7).Model);
            Assert.Null(config.GetFishConfigByLevel(8));
            Assert.Equal(90, config.GetSystemConfigById(12).Data[0]);
            Assert.Null(config.GetSystemConfigById(3));
            // The paragraph lookup is by score: 100 gives Id 2, 5000 gives Id 4, and -1 gives
            // null.
            Assert.Equal(2, config.GetParagraphConfig(100).Id);
            Assert.Equal(4, config.GetParagraphConfig(5000).Id);
            Assert.Null(config.GetParagraphConfig(-1));
            // Giant excludes Deform, Glitch and ChangeSoul in that order. NightVision has no
            // exclusion entry.
            Assert.Equal(new[] { BuffType.Deform, BuffType.Glitch, BuffType.ChangeSoul }, config.GetExcludeType(BuffType.Giant));
            Assert.Null(config.GetExcludeType(BuffType.NightVision));
            Assert.Equal(6, config.GetShapechangeConfigByID(1).BuffId);
            Assert.Null(config.GetBuffConfigById(99));
        }

        [Fact]
        public void ShieldWordsFromTheTableAreRefused()
        {
            var config = Load();

            // The match is on the whole word: "admin" is refused but "admin1" is not.
            Assert.True(config.IsShieldWord("admin"));
            Assert.False(config.IsShieldWord("admin1"));
        }

        [Fact]
        public void IpConfigAcceptsOnlyIdIpNote()
        {
            var ip = new IpConfig();
            // A good line returns its numeric id and fills Ip and Note. A non-numeric id, two
            // fields, four fields or an empty line each return -1.
            Assert.Equal(2, ip.AnalysisConfig("2,10.0.0.1,lan"));
            Assert.Equal("10.0.0.1", ip.Ip);
            Assert.Equal("lan", ip.Note);
            Assert.Equal(-1, new IpConfig().AnalysisConfig("x,10.0.0.1,lan"));
            Assert.Equal(-1, new IpConfig().AnalysisConfig("2,10.0.0.1"));
            Assert.Equal(-1, new IpConfig().AnalysisConfig("2,10.0.0.1,lan,extra"));
            Assert.Equal(-1, new IpConfig().AnalysisConfig(""));
        }
    }
}

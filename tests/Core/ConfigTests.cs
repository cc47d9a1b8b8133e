/*
 * Tests the configuration layer: a file reloader that reads appSettings and re-reads them on a
 * timer once the file's write time changes, a cached config over a lookup function, and a check
 * that reads every static property of a config holder. In single-thread mode Settings hands the
 * reloader's timer actions to a queue, and RunDelayed fires that queue by hand, so reloads happen
 * at known points. Each test gets its own temp file, and Dispose restores multithread mode, clears
 * the static config and deletes the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using BRITEVEX.Core;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests.Core
{
    /// <summary>
    /// Port reads the config on every access, so CheckAllFields fails whenever the source lacks the
    /// key.
    /// </summary>
    public static class GameConfig
    {
        public static ConfigCached Config;
        public static int Port { get { return Config.GetInt("Port"); } }
    }

    public class ConfigTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per test instance keeps the tests from sharing a file.
        /// </summary>
        readonly string m_path = Path.Combine(Path.GetTempPath(), "core-cfg-" + Guid.NewGuid().ToString("N") + ".config");
        readonly List<Action> m_delayed = new List<Action>();

        public void Dispose()
        {
            Settings.SetMultithreadMode();
            GameConfig.Config = null;
            File.Delete(m_path);
        }

        void WriteConfig(string port, DateTime writeTime)
        {
            File.WriteAllText(m_path, "<configuration><appSettings><add key=\"Port\" value=\"" + port + "\"/><add key=\"Rate\" value=\"1.5\"/><add key=\"ConfigReloadTime\" value=\"50\"/></appSettings></configuration>");
            // The first write is dated a minute back, so the second, dated now, is newer even if
            // both land within the same clock tick.
            File.SetLastWriteTimeUtc(m_path, writeTime);
        }

        void RunDelayed()
        {
            // Copying and then clearing makes actions queued while these run wait for the next
            // call, and avoids changing the list while looping over it.
            var actions = m_delayed.ToArray();
            m_delayed.Clear();
            foreach (var action in actions) { action(); }
        }

        [Fact]
        public void ReloaderLoadsAppSettingsAndReloadsWhenTheFileChanges()
        {
            // The delay must be the ConfigReloadTime of 50 written in the file.
            Settings.SetSinglethreadMode((ms, action) => { Assert.Equal(50, ms); m_delayed.Add(action); });
            WriteConfig("8080", DateTime.UtcNow.AddMinutes(-1));
            var reloader = new ConfigReloader();
            var reloads = 0;
            reloader.EventConfigReloaded += () => reloads++;

            reloader.Init(typeof(object), new AppSettingsLoader(m_path));
            Assert.Equal(8080, reloader.Config.GetInt("Port"));
            Assert.Equal(1.5f, reloader.Config.GetFloat("Rate"));
            Assert.Null(reloader.Config.TryGet<string>("Absent", null));

            // A timer tick on an unchanged file must not reload.
            RunDelayed();
            Assert.Equal(0, reloads);
            WriteConfig("9090", DateTime.UtcNow);
            RunDelayed();
            Assert.Equal(1, reloads);
            Assert.Equal(9090, reloader.Config.GetInt("Port"));

            // After DeInit, running the queue adds no new action, so the timer no longer
            // reschedules itself.
            reloader.DeInit();
            RunDelayed();
            Assert.Empty(m_delayed);
        }

        [Fact]
        public void CachedConfigParsesConvertsAndReportsBadKeys()
        {
            var source = new Dictionary<string, string> { { "Port", "80" }, { "Ratio", "0.25" }, { "Bad", "x1" }, { "Mode", "Error" } };
            var config = new ConfigCached(k => source.TryGetValue(k, out var v) ? v : null);

            Assert.Equal(0.25f, config.GetFloat("Ratio"));
            Assert.Equal(LogType.Error, config.GetEnum<LogType>("Mode"));
            // The custom parser turns "80" into 80 × 2 = 160.
            Assert.Equal(160, config.Get<int>("Port", s => int.Parse(s) * 2));
            Assert.Equal(7, config.GetInt("Missing", 7));
            Assert.Contains("Missing2", Assert.Throws<Exception>(() => config.GetInt("Missing2")).Message);
            // An unparsable value throws with the key named in quotes.
            Assert.Contains("'Bad'", Assert.Throws<Exception>(() => config.GetInt("Bad")).Message);

            source["Ratio"] = "0.5";
            // Values are cached on first read, so the source change isn't seen here.
            Assert.Equal(0.25f, config.GetFloat("Ratio"));
            Assert.True(((IStorage)config).HasKey("Bad"));

            // A key only set, never read, is read anew from the source like the others.
            ((IStorage)config).SetInt("Level", 3);
            source["Level"] = "4";
            var reloaded = new ConfigCached(k => source.TryGetValue(k, out var v) ? v : null);
            reloaded.CacheValuesLike(config);
            // Ratio picks up the new 0.5, Port keeps its custom parser and gives 160, and Level
            // reads 4 from the source rather than the 3 that was set.
            Assert.Equal((0.5f, 160, 4), (reloaded.GetFloat("Ratio"), reloaded.GetInt("Port"), reloaded.GetInt("Level")));
        }

        [Fact]
        public void CheckAllFieldsReadsEveryStaticReadOnlyProperty()
        {
            GameConfig.Config = new ConfigCached(k => k == "Port" ? "81" : null);
            ConfigCached.CheckAllFields(typeof(GameConfig));

            GameConfig.Config = new ConfigCached(k => null);
            // The getter's exception arrives wrapped in TargetInvocationException.
            Assert.Throws<TargetInvocationException>(() => ConfigCached.CheckAllFields(typeof(GameConfig)));
        }
    }
}

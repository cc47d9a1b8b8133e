/*
 * Tests the logger sinks. Logger.EventLog is the one entry point, and the first test hooks a
 * handler that drops whatever the filter traps and passes the rest on to the console, memory, file
 * and grouping sinks. Each test writes into its own temp directory, and Dispose clears the static
 * EventLog so handlers don't carry over into other tests. Other tests check the filter's layer
 * rule, the grouping window, the file split rule and the memory format.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using BRITEVEX.Core;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests.Core
{
    public class LoggingTests : IDisposable
    {
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "core-log-" + Guid.NewGuid().ToString("N"));

        public LoggingTests() { Directory.CreateDirectory(m_dir); }

        public void Dispose()
        {
            Logger.EventLog = null;
            Directory.Delete(m_dir, true);
        }

        [Fact]
        public void LoggerFeedsConsoleFileMemoryAndGroupingSinksThroughFilter()
        {
            // Globally only Warning and Error pass, while the Net layer lets everything through;
            // so Net's Info passes and UI's Info is trapped.
            var filter = new DefaultLogFilter { EnabledLogTypes = LogType.Warning | LogType.Error };
            filter.EnabledLayers["Net"] = LogType.All;
            var console = new LoggerSystemConsole(LogType.None);
            var memory = new MemoryLogger();
            var grouped = new MemoryLogger();
            var grouping = new GroupingLogger(60f, 4, grouped.Log);
            // The ?DATE? macro lets the 400-byte limit split the burst of errors over several
            // files.
            var file = new LoggerFile(Path.Combine(m_dir, "log_?DATE?.txt"), LoggerFile.Mode.UseSyncContext | LoggerFile.Mode.FlushImmediate) { MaxFileSize = 400 };
            Logger.EventLog += (LogType type, string layer, object msg) =>
            {
                if (filter.IsTrapLog(msg, layer, type)) { return; }
                console.Log(type, layer, msg);
                memory.Log(type, layer, msg);
                file.Log(type, layer, msg);
                grouping.Log(layer, msg, type);
            };

            var output = new StringWriter();
            var stdout = Console.Out;
            // The console is captured into a writer and restored in finally, even if logging
            // throws.
            Console.SetOut(output);
            try
            {
                Logger.Log("Net", "connected", LogType.Info);
                Logger.Log("UI", "hidden info", LogType.Info);
                Logger.LogWarning("UI", "slow frame");
                for (var i = 0; i < 3; i++) { Logger.LogError("Net", "timeout"); }
                for (var i = 0; i < 6; i++) { Logger.LogError("Net", "fill " + i); }
            }
            finally { Console.SetOut(stdout); }
            // Disposing the file sink before reading its files makes sure they are complete.
            file.Dispose();

            Assert.Contains("[Net] Error! timeout", output.ToString());
            Assert.DoesNotContain("hidden info", output.ToString());
            var mem = memory.CurrentLog.ToString();
            Assert.Contains("[UI] Warning" + Environment.NewLine + "slow frame", mem);
            Assert.DoesNotContain("hidden info", mem);
            // The three repeated timeouts fall inside the 60 s window, so only the first reaches
            // the grouped sink.
            Assert.Equal(1, grouped.CurrentLog.ToString().Split("timeout").Length - 1);

            var files = Directory.GetFiles(m_dir, "log_*.txt");
            Assert.True(files.Length > 1, "the size limit splits the log");
            var all = string.Concat(files.Select(File.ReadAllText));
            Assert.Contains("[Net] Info: connected", all);
            Assert.Contains("[Net] Error: fill 5", all);
            Assert.DoesNotContain("hidden info", all);
        }

        [Fact]
        public void FilterPrefersLayerMaskOverGlobalMask()
        {
            var filter = new DefaultLogFilter { EnabledLogTypes = LogType.Error };
            filter.EnabledLayers["Net"] = LogType.Info;

            // The Net layer's own Info mask decides for Net, even for Error; UI has no entry and
            // falls back to the global Error mask.
            Assert.False(filter.IsTrapLog("m", "Net", LogType.Info));
            Assert.True(filter.IsTrapLog("m", "Net", LogType.Error));
            Assert.True(filter.IsTrapLog("m", "UI", LogType.Info));
            Assert.False(filter.IsTrapLog("m", "UI", LogType.Error));
        }

        [Fact]
        public void GroupingHoldsRepeatsUntilTheWindowEndsThenLogsTheCount()
        {
            var logged = new System.Collections.Generic.List<string>();
            var grouping = new GroupingLogger(0.2f, 2, (t, l, m) => logged.Add(t + "|" + l + "|" + m));

            grouping.Log("A", "same", LogType.Error);
            grouping.Log("A", "same", LogType.Error);
            grouping.Log("B", "same", LogType.Error);
            grouping.Log("A", "same", LogType.Warning);
            grouping.Log("A", null, LogType.Error);
            grouping.Log("A", null, LogType.Error);
            Thread.Sleep(250);
            grouping.Log("A", "same", LogType.Error);

            // Trace: the first A/same/Error is logged, the repeat is held, B and the A Warning
            // differ and are logged, the first null is logged as "Error|A|" and its repeat held,
            // and after the 0.2 s window the next A/same logs the count of 2: five entries in all.
            Assert.Equal(5, logged.Count);
            Assert.Equal("Error|A|same", logged[0]);
            Assert.Equal("Error|A|", logged[3]);
            Assert.StartsWith("Error|A|[2 in ", logged[4]);
            Assert.EndsWith("s]: same", logged[4]);
        }

        [Fact]
        public void FileSplitNeedsDateMacroAndLoggerStaysUsable()
        {
            var path = Path.Combine(m_dir, "plain.txt");
            var file = new LoggerFile(path, LoggerFile.Mode.FlushImmediate);

            // Without the ?DATE? macro a size limit is refused, yet the logger keeps writing, and
            // a null message is written as "null".
            Assert.Throws<InvalidOperationException>(() => file.MaxFileSize = 10);
            file.Log(LogType.Error, "", null);
            file.Log(LogType.Warning, "", "still here");
            file.Dispose();

            var text = File.ReadAllText(path);
            Assert.Contains(" Error: null", text);
            Assert.Contains(" Warning: still here", text);
        }

        [Fact]
        public void MemoryLoggerWritesNullMessagesAndClears()
        {
            var memory = new MemoryLogger();
            memory.Log(LogType.Error, "L", null);
            // The entry is "[L] Error", a line break, the message, then a blank line.
            Assert.EndsWith("[L] Error" + Environment.NewLine + "null" + Environment.NewLine + Environment.NewLine, memory.CurrentLog.ToString());
            memory.Clear();
            Assert.Equal(0, memory.CurrentLog.Length);
        }
    }
}

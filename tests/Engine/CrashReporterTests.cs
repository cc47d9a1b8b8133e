/*
 * Checks how CrashReporter reacts to engine logs. By default the first exception writes one
 * crash_report_*.txt file into Application.persistentDataPath, raises EventFinaly once and quits
 * the application. With CollectFullLog set, the report also keeps the warnings and errors logged
 * earlier. Each test calls InitInstance first and starts from the reset engine that EngineTestBase
 * provides, so the file and quit counts begin empty.
 */
using System;
using System.IO;
using BRITEVEX.Analytics.Client;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests.Engine
{
    public class CrashReporterTests : EngineTestBase
    {
        /// <summary>
        /// Any file matching the pattern counts, and each test expects either exactly one or none.
        /// </summary>
        static string[] CrashFiles() { return Directory.GetFiles(Application.persistentDataPath, "crash_report_*.txt"); }

        [Fact]
        public void AnExceptionLogWritesTheCrashFileRunsEventFinalyAndQuits()
        {
            CrashReporter.InitInstance();
            int finaly = 0;
            CrashReporter.Instance.EventFinaly += () => finaly++;

            Debug.LogWarning("before");
            Debug.LogException(new InvalidOperationException("boom"));
            // A second exception must neither reach the report nor raise EventFinaly or quit
            // again.
            Debug.LogException(new InvalidOperationException("after"));

            var report = File.ReadAllText(Assert.Single(CrashFiles()));
            Assert.Contains("InvalidOperationException: boom", report);
            // Without CollectFullLog, logs written before the exception are not kept.
            Assert.DoesNotContain("before", report);
            Assert.DoesNotContain("after", report);
            Assert.Equal(1, finaly);
            Assert.Equal(1, Application.quitCount);
        }

        [Fact]
        public void CollectFullLogKeepsTheEarlierLogsInTheReport()
        {
            CrashReporter.InitInstance();
            CrashReporter.Instance.CollectFullLog = true;

            Debug.LogWarning("before");
            // A warning or a plain error does not write a report, and only the exception does.
            Assert.Empty(CrashFiles());
            Debug.LogError("boom");
            Assert.Empty(CrashFiles());
            Debug.LogException(new Exception("crash"));

            var report = File.ReadAllText(Assert.Single(CrashFiles()));
            // The report keeps the logs in the order they arrived: before, then boom, then crash.
            Assert.True(report.IndexOf("before") < report.IndexOf("boom") && report.IndexOf("boom") < report.IndexOf("crash"));
        }

        [Fact]
        public void AnUnhandledExceptionIsReportedWithItsOwnText()
        {
            CrashReporter.InitInstance();
            // The private handler is invoked through reflection, which reports an AppDomain
            // unhandled exception without actually crashing the test process.
            var handler = typeof(CrashReporter).GetMethod("OnUnhandledException", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

            handler.Invoke(CrashReporter.Instance, new object[] { null, new UnhandledExceptionEventArgs(new Exception("thread boom"), true) });

            var report = File.ReadAllText(Assert.Single(CrashFiles()));
            // The report names the source event, then the exception type and its message.
            Assert.Contains("AppDomain.CurrentDomain.UnhandledException ---> System.Exception: thread boom", report);
        }

        [Fact]
        public void AFreedReporterNoLongerListens()
        {
            CrashReporter.InitInstance();
            // Once Instance is cleared, the reporter stops listening: the next exception writes
            // nothing and does not quit.
            CrashReporter.Instance = null;

            Debug.LogException(new Exception("crash"));

            Assert.Empty(CrashFiles());
            Assert.Equal(0, Application.quitCount);
        }
    }
}

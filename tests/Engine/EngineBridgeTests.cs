/*
 * Tests the glue between BRITEVEX.Core and the engine. That covers a global Screen wrapper that
 * can fake a resolution, log routing in both directions, rect and name helpers, the crash-test
 * component and a grid scaler. The constructor records every engine log as "type:message" in
 * m_logs, so a test can check what reached the engine. ListLogger does the same for logs flowing
 * back into a BRITEVEX logger.
 */
using System;
using System.Collections.Generic;
using BRITEVEX.Core;
using BRITEVEX.Core.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Assert = Xunit.Assert;
using LogType = UnityEngine.LogType;

namespace Tests.Engine
{
    public class EngineBridgeTests : EngineTestBase
    {
        readonly List<string> m_logs = new List<string>();

        public EngineBridgeTests()
        {
            // Each entry is the engine LogType followed by the message, for example "Warning:[net]
            // slow".
            Application.logMessageReceivedThreaded += (message, stack, type) => m_logs.Add(type + ":" + message);
        }

        class ListLogger : BRITEVEX.Core.ILogger
        {
            public readonly List<string> Lines = new List<string>();
            public void Log(BRITEVEX.Core.LogType logType, string layer, object message) { Lines.Add(logType + ":" + message); }
        }

        [Fact]
        public void AFakeResolutionScalesOnlyTheVirtualScreen()
        {
            int changes = 0;
            // Counts resolution changes. The handler is removed in the finally block so it does
            // not outlive this test.
            ActionNative<int, int> onChange = new ActionNative<int, int>((w, h) => changes++);
            global::Screen.EventResolutionChange += onChange;
            try
            {
                // With true, only the virtual size changes: width becomes 1280, realWidth keeps
                // the original value, and no change event fires.
                global::Screen.SetResolution(1280, 720, true);
                Assert.Equal(1280, global::Screen.width);
                Assert.Equal(global::Screen.origWidth, global::Screen.realWidth);
                Assert.Equal(0, changes);

                // Without the flag the engine's own resolution changes too, and the event fires
                // once.
                global::Screen.SetResolution(1024, 768);
                Assert.Equal(1024, global::Screen.realWidth);
                Assert.Equal(1024, UnityEngine.Screen.width);
                Assert.Equal(1, changes);
            }
            finally
            {
                global::Screen.EventResolutionChange -= onChange;
                // Restores the original size for the tests that follow.
                global::Screen.SetResolution(global::Screen.origWidth, global::Screen.origHeight);
            }
        }

        [Fact]
        public void LoggerOutputUnityDropsInfoAndShowsAssertsAsWarnings()
        {
            // Info is dropped, and a non-empty layer appears as a "[net] " prefix. A BRITEVEX
            // Assert reaches the engine as a Warning, while Core Assert.Throw logs as an engine
            // Assert.
            LoggerOutputUnity.Log(BRITEVEX.Core.LogType.Info, "net", "hidden");
            LoggerOutputUnity.Log(BRITEVEX.Core.LogType.Warning, "net", "slow");
            LoggerOutputUnity.Log(BRITEVEX.Core.LogType.Error, "", "failed");
            LoggerOutputUnity.Log(BRITEVEX.Core.LogType.Assert, "net", "odd");
            BRITEVEX.Core.Assert.Throw("bad state");

            Assert.Equal(new[] { "Warning:[net] slow", "Error:failed", "Warning:[net] odd", "Assert:bad state" }, m_logs);
        }

        [Fact]
        public void EngineLogsReachABritevexLoggerWithTheMatchingLevel()
        {
            var logger = new ListLogger();
            // ListLogger's own Log takes different arguments, so this method group must bind to an
            // extension on ILogger that has the LogCallback signature.
            Application.LogCallback forward = logger.Log;
            Application.logMessageReceivedThreaded += forward;

            Debug.LogAssert("odd");
            Debug.LogException(new Exception("boom"));
            forward("info", "", LogType.Log);

            // Lines are compared only up to their first newline, because forwarded entries carry
            // more text after it. Exception logs arrive at Error level and plain Log arrives as
            // Info.
            Assert.Equal(new[] { "Assert:odd", "Error:Exception: boom", "Info:info" }, logger.Lines.ConvertAll(l => l.Substring(0, l.IndexOf(Environment.NewLine))));
            // ToSM throws for a LogType value it does not map.
            Assert.Throws<NotImplementedException>(() => ((LogType)42).ToSM());
        }

        [Fact]
        public void ConvertToScreenRectTurnsScreenFractionsIntoPixels()
        {
            UnityEngine.Screen.SetResolution(1920, 1080, true);
            var rect = new Rect();
            // Rect.Set takes x, y, width and height, given here as fractions of the screen.
            rect.Set(0.5f, 0.25f, 0.5f, 0.5f);

            rect = rect.ConvertToScreenRect();
            // Each fraction is multiplied by the matching screen side: 0.5 x 1920 = 960, 0.25 x
            // 1080 = 270 and 0.5 x 1080 = 540.
            Assert.Equal((960f, 270f, 960f, 540f), (rect.xMin, rect.yMin, rect.width, rect.height));
        }

        [Fact]
        public void GetFullNameGivesTheHierarchyPathAndType()
        {
            var root = new GameObject("Root");
            var panel = new GameObject("Panel");
            panel.transform.parent = root.transform;
            var button = new GameObject("Button");
            button.transform.parent = panel.transform;

            // The result is the GameObject names from the root joined by "/", then the component's
            // full type name in parentheses.
            Assert.Equal("Root/Panel/Button (UnityEngine.UI.Text)", button.AddComponent<Text>().GetFullName());
        }

        [Fact]
        public void ThrowMeAnExceptionStartsCrashReportingAndItsButtonThrows()
        {
            var thrower = new GameObject("crash").AddComponent<ThrowMeAnException>();

            // Adding the component starts crash reporting with these three arguments, and its
            // button method throws an Exception with a fixed message.
            Assert.Equal(new[] { "YOUR_CRASH_REPORTING_PROJECT_ID", "", "" }, UnityEngine.CrashLog.CrashReporting.initArguments);
            Assert.Equal("Button press exception", Assert.Throws<Exception>(() => thrower.CrashForMe()).Message);
        }

        [Fact]
        public void GridLayoutScalerMakesSquareCellsFromTheWidth()
        {
            var grid = new GameObject("grid");
            var rect = new Rect();
            rect.Set(0, 0, 600, 400);
            grid.AddComponent<RectTransform>().rect = rect;
            var scaler = grid.AddComponent<UI.Sources.GridLayoutScaler>();
            // Sets three columns and a 10-unit offset, as the inspector would.
            SetSerialized(grid.GetComponent<GridLayoutGroup>(), typeof(GridLayoutGroup), "m_ConstraintCount", 3);
            SetSerialized(scaler, typeof(UI.Sources.GridLayoutScaler), "_offset", 10f);

            Host.Step();

            // One frame is enough to size the cells: (600 - 3 x 10) / 3 = 190, and the height
            // copies the width.
            Assert.Equal(new Vector2(190, 190), grid.GetComponent<GridLayoutGroup>().cellSize);
        }
    }
}

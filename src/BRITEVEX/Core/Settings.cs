/*
 * Holds process-wide switches for threading mode, mutex use and the delayed-action runner, and
 * detects a Unity WebGL build. The static constructor starts in multithread mode with mutexes on
 * and no runner, then looks for Unity through reflection. Either Set method can later replace
 * these values.
 */
using System;
using System.Linq;
using System.Reflection;

namespace BRITEVEX.Core
{
    public static class Settings
    {
        public static bool IsMultithreadMode { get; private set; }
        public static bool IsMutexesEnabled { get; private set; }
        public static bool IsUnityWebGL { get { return s_unityWebGL || ForceWebGL; } }
        public static bool ForceWebGL { get; set; }

        public static void SetSinglethreadMode(ThreadingUtils.DelayedActionDelegate delayedActionRunner)
        {
            // Singlethread mode requires a runner and always turns mutexes off.
            if (delayedActionRunner == null) { throw new ArgumentNullException("delayedActionRunner"); }
            IsMultithreadMode = false;
            IsMutexesEnabled = false;

            DelayedActionRunner = delayedActionRunner;
        }

        public static void SetMultithreadMode(bool? enableMutexes = null, ThreadingUtils.DelayedActionDelegate delayedActionRunner = null)
        {
            IsMultithreadMode = true;
            // Leaving enableMutexes null turns mutexes on.
            IsMutexesEnabled = enableMutexes ?? true;

            DelayedActionRunner = delayedActionRunner;
        }

        private static void SetUnityPlatform()
        {
            string platform;
            var allAssemblies = AppDomain.CurrentDomain.GetAssemblies();
            // Only assemblies already loaded when the static constructor runs are searched;
            // without the Unity assembly the platform string is empty and WebGL is not detected.
            var unityAssembly = allAssemblies.FirstOrDefault(a => a.GetName().Name == "UnityEngine.CoreModule");
            if (unityAssembly != null)
            {
                var applicationType = unityAssembly.GetTypes().First(t => t.Namespace == "UnityEngine" && t.Name == "Application");
                var platformProperty = applicationType.GetProperty("platform");
                // Reads UnityEngine.Application.platform through reflection and compares its enum
                // name as text.
                platform = platformProperty.GetValue(null, null).ToString();
            }
            else { platform = String.Empty; }

            s_unityWebGL = platform == "WebGLPlayer";
        }

        internal static ThreadingUtils.DelayedActionDelegate DelayedActionRunner;
        private static bool s_unityWebGL;

        static Settings()
        {
            SetMultithreadMode(delayedActionRunner: null);
            SetUnityPlatform();
        }
    }

    public class SMObject
    {
    }
}

// Stand-in for the Unity engine's Application: a plain host replacement (data folder under the temp dir, Quit recorded).
using System;
using System.IO;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        English = 10, French = 14, German = 15
    }

    public enum RuntimePlatform
    {
        Android = 11, LinuxPlayer = 13
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceivedThreaded;

        // The folder under which persistentDataPath and streamingAssetsPath live: one of this process under the
        // temp folder.
        private static string DataPath { get { return Path.Combine(Path.GetTempPath(), "unity-standin-" + Environment.ProcessId); } }

        public static string persistentDataPath { get { return Ensure(Path.Combine(DataPath, "persistent")); } }

        public static string streamingAssetsPath { get { return Ensure(Path.Combine(DataPath, "StreamingAssets")); } }

        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        // Host-facing: the device language.
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;

        // Host-facing: how many times Quit was called (nothing stops).
        public static int quitCount { get; private set; }

        public static void Quit() { quitCount++; }

        // Host.Reset: drops the log listeners, the recorded Quit, the language and the data folder.
        internal static void ResetForHost()
        {
            if (Directory.Exists(DataPath)) Directory.Delete(DataPath, true);
            logMessageReceivedThreaded = null;
            quitCount = 0;
            systemLanguage = SystemLanguage.English;
        }

        // Logs go to the console as well.
        internal static void SendLog(string condition, string stackTrace, LogType type)
        {
            Console.Error.WriteLine("[" + type + "] " + condition);
            logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
        }

        static string Ensure(string path)
        {
            Directory.CreateDirectory(path);
            return path;
        }
    }
}

// Stand-in for the Unity engine's Application: a plain host replacement (data folder under the temp dir, Quit recorded).
using System;
using System.IO;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6, Czech = 7,
        Danish = 8, Dutch = 9, English = 10, Estonian = 11, Faroese = 12, Finnish = 13, French = 14, German = 15,
        Greek = 16, Hebrew = 17, Hungarian = 18, Icelandic = 19, Indonesian = 20, Italian = 21, Japanese = 22,
        Korean = 23, Latvian = 24, Lithuanian = 25, Norwegian = 26, Polish = 27, Portuguese = 28, Romanian = 29,
        Russian = 30, SerboCroatian = 31, Slovak = 32, Slovenian = 33, Spanish = 34, Swedish = 35, Thai = 36,
        Turkish = 37, Ukrainian = 38, Vietnamese = 39, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;

        static string s_dataPath;

        // Host-facing: the folder under which persistentDataPath and streamingAssetsPath live (by default a
        // folder of this process under the temp folder).
        public static string dataPath
        {
            get { return s_dataPath ?? DefaultDataPath; }
            set { s_dataPath = value; }
        }

        private static string DefaultDataPath { get { return Path.Combine(Path.GetTempPath(), "unity-standin-" + Environment.ProcessId); } }

        public static string persistentDataPath { get { return Ensure(Path.Combine(dataPath, "persistent")); } }

        public static string streamingAssetsPath { get { return Ensure(Path.Combine(dataPath, "StreamingAssets")); } }

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;

        // Host-facing: how many times Quit was called (nothing stops).
        public static int quitCount { get; private set; }

        public static void Quit() { quitCount++; }

        // Host-facing: write logs to the console as well.
        public static bool logToConsole { get; set; } = true;

        // Host.Reset: drops the log listeners, the recorded Quit and the default data folder.
        internal static void ResetForHost()
        {
            if (Directory.Exists(DefaultDataPath)) Directory.Delete(DefaultDataPath, true);
            s_dataPath = null;
            logMessageReceived = null;
            logMessageReceivedThreaded = null;
            quitCount = 0;
            platform = RuntimePlatform.LinuxPlayer;
            systemLanguage = SystemLanguage.English;
        }

        internal static void SendLog(string condition, string stackTrace, LogType type)
        {
            if (logToConsole)
                Console.Error.WriteLine("[" + type + "] " + condition);
            logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }

        static string Ensure(string path)
        {
            Directory.CreateDirectory(path);
            return path;
        }
    }
}

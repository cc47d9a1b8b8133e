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

        // Host-facing: the folder under which persistentDataPath and streamingAssetsPath live.
        public static string dataPath
        {
            get
            {
                if (s_dataPath == null)
                    s_dataPath = Path.Combine(Path.GetTempPath(), "unity-standin-" + Environment.ProcessId);
                return s_dataPath;
            }
            set { s_dataPath = value; }
        }

        public static string persistentDataPath { get { return Ensure(Path.Combine(dataPath, "persistent")); } }

        public static string streamingAssetsPath { get { return Ensure(Path.Combine(dataPath, "StreamingAssets")); } }

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;

        public static bool isPlaying { get { return true; } }

        // Host-facing: how many times Quit was called (nothing stops).
        public static int quitCount { get; set; }

        public static void Quit() { quitCount++; }

        // Host-facing: write logs to the console as well.
        public static bool logToConsole { get; set; } = true;

        // Host-facing: drops the log listeners and the recorded Quit.
        public static void ResetForHost()
        {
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

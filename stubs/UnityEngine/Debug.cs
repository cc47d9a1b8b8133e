// Stand-in for the Unity engine's Debug: a plain host replacement; messages go to the console and to Application's log callbacks.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Send(message, LogType.Log); }
        public static void Log(object message, Object context) { Send(message, LogType.Log); }
        public static void LogFormat(string format, params object[] args) { Send(string.Format(format, args), LogType.Log); }
        public static void LogFormat(Object context, string format, params object[] args) { Send(string.Format(format, args), LogType.Log); }
        public static void LogWarning(object message) { Send(message, LogType.Warning); }
        public static void LogWarning(object message, Object context) { Send(message, LogType.Warning); }
        public static void LogWarningFormat(string format, params object[] args) { Send(string.Format(format, args), LogType.Warning); }
        public static void LogError(object message) { Send(message, LogType.Error); }
        public static void LogError(object message, Object context) { Send(message, LogType.Error); }
        public static void LogErrorFormat(string format, params object[] args) { Send(string.Format(format, args), LogType.Error); }
        public static void LogAssert(object message) { Send(message, LogType.Assert); }
        public static void LogAssert(object message, Object context) { Send(message, LogType.Assert); }
        public static void LogAssertion(object message) { Send(message, LogType.Assert); }
        public static void LogAssertion(object message, Object context) { Send(message, LogType.Assert); }

        public static void LogException(Exception exception) { LogException(exception, null); }

        public static void LogException(Exception exception, Object context)
        {
            Application.SendLog(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", LogType.Exception);
        }

        static void Send(object message, LogType type)
        {
            Application.SendLog(message == null ? "Null" : message.ToString(), Environment.StackTrace, type);
        }
    }
}

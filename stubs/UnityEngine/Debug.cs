// Stand-in for the Unity engine's Debug: a plain host replacement; messages go to the console and to Application's log callbacks.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Send(message, LogType.Log); }
        public static void LogWarning(object message, Object context) { Send(message, LogType.Warning); }
        public static void LogError(object message, Object context) { Send(message, LogType.Error); }
        public static void LogAssertion(object message, Object context) { Send(message, LogType.Assert); }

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

/*
 * Static events pass log messages to whichever handlers subscribe, so code can log without a fixed
 * output.
 */
using System;

namespace DraviBex.NoUnityUtils.Log
{
    public class LogProvider
    {
        public static event Action<string> EventLog;
        public static event Action<string> EventLogWarning;
        public static event Action<string> EventLogError;

        /// <summary>
        /// With no subscribers the call does nothing; otherwise handlers run synchronously, in
        /// subscription order.
        /// </summary>
        public static void OnEventLog(string message) => EventLog?.Invoke(message);
        
        private static void OnEventLogWarning(string message) => EventLogWarning?.Invoke(message);

        private static void OnEventLogError(string message) => EventLogError?.Invoke(message);
    }
}

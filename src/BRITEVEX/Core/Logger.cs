/*
 * A static logging front end that forwards each call to the EventLog delegate through SafeInvoke,
 * passing log type, layer and message in that order. Calls without a layer use the empty layer.
 * The method name fixes the LogType, except in the two overloads that take it as an argument.
 */
using System.Diagnostics;

namespace BRITEVEX.Core {
	public static class Logger {

		public static ActionNative<LogType, string, object> EventLog;

		private const string DefaultLayer = "";

		[DebuggerStepThrough]
		public static void Log(string layer, object msg, LogType logType) {
			EventLog.SafeInvoke(logType, layer, msg)	;
		}


		[DebuggerStepThrough]
		public static void Log(object msg, LogType logType) {
			EventLog.SafeInvoke(logType, DefaultLayer, msg);
		}

		/// <summary>
		/// Calls to this overload and to Log(object) are removed at compile time in any calling
		/// file that does not define LOGGER_DEBUG_ENABLE, while Log(msg, LogType.Info) is never
		/// removed.
		/// </summary>
		[Conditional("LOGGER_DEBUG_ENABLE")]
		[DebuggerStepThrough]
		public static void Log(string layer, object msg) {
			EventLog.SafeInvoke(LogType.Info, layer, msg);
		}


		[Conditional("LOGGER_DEBUG_ENABLE")]
		[DebuggerStepThrough]
		public static void Log(object msg) {
			EventLog.SafeInvoke(LogType.Info, DefaultLayer, msg);
		}


		[DebuggerStepThrough]
		public static void LogWarning(string layer, object msg) {
			EventLog.SafeInvoke(LogType.Warning, layer, msg);
		}

		
		[DebuggerStepThrough]
		public static void LogWarning(object msg) {
			EventLog.SafeInvoke(LogType.Warning, DefaultLayer, msg);
		}


		[DebuggerStepThrough]
		public static void LogError(string layer, object msg) {
			EventLog.SafeInvoke(LogType.Error, layer, msg);
		}


		[DebuggerStepThrough]
		public static void LogError(object msg) {
			EventLog.SafeInvoke(LogType.Error, DefaultLayer, msg);
		}


		[DebuggerStepThrough]
		public static void LogAssert(string layer, object msg) {
			EventLog.SafeInvoke(LogType.Assert, layer, msg);
		}

		
		[DebuggerStepThrough]
		public static void LogAssert(object msg) {
			EventLog.SafeInvoke(LogType.Assert, DefaultLayer, msg);
		}



	}
}

/*
 * Formats a message as local time, an optional [layer] tag and, for types other than Info, the
 * type name with "!", then writes it to the console and the debug output. EnableStackTrace selects
 * by flag which types also print the current stack trace; by default Warning, Error and Assert do.
 * Log takes type, layer and message in the order Logger passes them to EventLog.
 */
using System;
using System.Diagnostics;

namespace BRITEVEX.Core {


	public class LoggerSystemConsole {

		public LogType EnableStackTrace { get; set; }


		public LoggerSystemConsole(LogType enableStackTrace = LogType.Warning | LogType.Error | LogType.Assert) {
			EnableStackTrace = enableStackTrace;
		}
		public void Log(LogType logType, string layer, object message) {
			string prefix = DateTime.Now.ToString("T") + ". ";
			if(!string.IsNullOrEmpty(layer))
				prefix += "[" + layer + "] ";
			// Example: a Warning from layer Net at 14:03:05 becomes "14:03:05. [Net] Warning!
			// text" under an HH:mm:ss long time pattern, and a null message prints "null".
			if(logType != LogType.Info)
				prefix += logType + "! ";

			string str = prefix + (message != null ? message.ToString() : "null");

			// A value that matches no case, such as combined flags, skips the console but still
			// reaches Debug.WriteLine, which is compiled only when DEBUG is defined.
			switch(logType) {
				case LogType.Info:
					Console.WriteLine(str);
					if(EnableStackTrace.HasFlag(logType)) {
						Console.WriteLine("StackTrace: '{0}'", Environment.StackTrace);
						Console.WriteLine();
						Console.WriteLine();
					}
					break;
				case LogType.Warning:
					Console.WriteLine(str);
					if(EnableStackTrace.HasFlag(logType)) {
						Console.WriteLine("StackTrace: '{0}'", Environment.StackTrace);
						Console.WriteLine();
						Console.WriteLine();
					}
					break;
				case LogType.Error:
					Console.WriteLine(str);
					if(EnableStackTrace.HasFlag(logType)) {
						Console.WriteLine("StackTrace: '{0}'", Environment.StackTrace);
						Console.WriteLine();
						Console.WriteLine();
					}
					break;
				case LogType.Assert:
					Console.WriteLine(str);
					if(EnableStackTrace.HasFlag(logType)) {
						Console.WriteLine("StackTrace: '{0}'", Environment.StackTrace);
						Console.WriteLine();
						Console.WriteLine();
					}
					break;
			}
			Debug.WriteLine(str);//for test purpose 
		}
	}
}

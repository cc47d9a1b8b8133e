using BRITEVEX.Core;

namespace BRITEVEX.Core.Unity
{
	using System;

	using Object = UnityEngine.Object;
	using LogType = BRITEVEX.Core.LogType;

	public static class LoggerOutputUnity
	{
		[System.Diagnostics.DebuggerStepThrough]
		public static void Log(LogType logType, string layer, object msg)
		{
			// A null layer also passes this check and gives a "[] " prefix.
			if(layer != string.Empty)
			{
				msg = "[" + layer + "] "+ msg;
			}
			switch(logType)
			{
				// Plain log messages are not written to the Unity console. Assert is shown only
				// as a warning.
				case LogType.Info:
					break;
				case LogType.Warning:
					Debug.LogWarning(msg);
					break;
				case LogType.Error:
					Debug.LogError(msg);
					break;
				case LogType.Assert:
					Debug.LogWarning(msg);
					break;
				default:
					throw new Exception("LoggerOutputUnity. Unknown LogType " + logType + " for message: " + msg);
			}
		}

	}
}

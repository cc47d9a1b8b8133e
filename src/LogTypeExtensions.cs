using UnityEngine;

public static class LogTypeExtensions
{
	public static BRITEVEX.Core.LogType ToSM(this LogType _this)
	{
		switch (_this)
		{
			// Asserts stay Assert, which LoggerOutputUnity shows as a warning. Errors and
			// exceptions share one level.
			case LogType.Assert:
				return BRITEVEX.Core.LogType.Assert;
			case LogType.Error:
			case LogType.Exception:
				return BRITEVEX.Core.LogType.Error;
			case LogType.Warning:
				return BRITEVEX.Core.LogType.Warning;
			case LogType.Log:
				return BRITEVEX.Core.LogType.Info;
			// Any value not listed above throws.
			default:
				throw new System.NotImplementedException("Type " + _this + " is not implemented!");
		}
	}
}

using System;

/// <summary>
/// Global class that shadows UnityEngine.Debug for unqualified uses and forwards to it.
/// </summary>
public static class Debug
{
	public static void LogWarning(object message, UnityEngine.Object context = null) { UnityEngine.Debug.LogWarning(message, context); }
	public static void LogError(object message, UnityEngine.Object context = null) { UnityEngine.Debug.LogError(message, context); }
	public static void LogAssert(object message, UnityEngine.Object context = null) { UnityEngine.Debug.LogAssertion(message, context); }
	public static void LogException(Exception exception, UnityEngine.Object context = null) { UnityEngine.Debug.LogException(exception, context); }

	// The unqualified Debug.WriteLine of files that import System.Diagnostics lands here.
	public static void WriteLine(string message) { System.Diagnostics.Debug.WriteLine(message); }
}

using System;
using UnityEngine;
using UnityEngine.CrashLog;

public class ThrowMeAnException: MonoBehaviour
{
	private void Awake()
	{
		// Runs in Awake so reporting is active before any button can throw.
		CrashReporting.Init("YOUR_CRASH_REPORTING_PROJECT_ID", string.Empty, string.Empty);
	}

	/// <summary>
	/// Used by the UI button (OnClick)
	/// </summary>
	public void CrashForMe()
	{
		// Thrown on purpose to test crash capture.
		throw new Exception("Button press exception");
	}
}

using UnityEngine;
using BRITEVEX.Core;

public sealed class Screen
{
	public Screen()
	{
	}

	#region Properties

	public static bool autorotateToLandscapeLeft { get { return UnityEngine.Screen.autorotateToLandscapeLeft; } set { UnityEngine.Screen.autorotateToLandscapeLeft = value; } }
	public static bool autorotateToLandscapeRight { get { return UnityEngine.Screen.autorotateToLandscapeRight; } set { UnityEngine.Screen.autorotateToLandscapeRight = value; } }
	public static bool autorotateToPortrait { get { return UnityEngine.Screen.autorotateToPortrait; } set { UnityEngine.Screen.autorotateToPortrait = value; } }
	public static bool autorotateToPortraitUpsideDown { get { return UnityEngine.Screen.autorotateToPortraitUpsideDown; } set { UnityEngine.Screen.autorotateToPortraitUpsideDown = value; } }
	public static Resolution currentResolution { get { return UnityEngine.Screen.currentResolution; } }
	public static float dpi { get { return UnityEngine.Screen.dpi; } }
	public static bool fullScreen { get { return UnityEngine.Screen.fullScreen; } set { UnityEngine.Screen.fullScreen = value; } }
	public static Resolution[] GetResolution { get { return UnityEngine.Screen.resolutions; } }
	public static ScreenOrientation orientation { get { return UnityEngine.Screen.orientation; } set { UnityEngine.Screen.orientation = value; } }
	public static Resolution[] resolutions { get { return UnityEngine.Screen.resolutions; } }
	public static int sleepTimeout { get { return UnityEngine.Screen.sleepTimeout; } set { UnityEngine.Screen.sleepTimeout = value; } }

	/// <summary>
	/// The body is empty and calls are compiled out unless DEBUG_SCREEN is defined.
	/// </summary>
	[System.Diagnostics.Conditional("DEBUG_SCREEN")]
	public static void Log(string msg)
	{
	}

	public static int height { get { return s_height; } }
	public static int width { get { return s_width; } }

	public static int origHeight { get { return s_origHeight; } }
	public static int origWidth { get { return s_origWidth; } }
	
	public static int realHeight { get { return s_realHeight; } }
	public static int realWidth { get { return s_realWidth; } }

	public static ActionNative<int, int> EventResolutionChange;
	#endregion
	
	/// <summary>
	/// Example: from 1920x1080, SetResolution(960,540,true) changes only width and height, with no
	/// event. A following SetResolution(1920,1080) passes the first check because s_faked is set,
	/// restores width and height, then returns at the real-size check without calling Unity or
	/// raising the event.
	/// </summary>
	public static void SetResolution(int width, int height, bool fake = false)
	{
		if(s_width == width && s_height == height && s_faked == false)
			return;

		s_width = width;
		s_height = height;
		s_faked = fake;

		if(fake) // If resolution fake - its mean what we want only scale game interface!
			return;

		if(s_realWidth == width && s_realHeight == height)
			return;

		s_realWidth = s_width;
		s_realHeight = s_height;
		// Keeps Unity's current full-screen state.
		UnityEngine.Screen.SetResolution(s_width, s_height, UnityEngine.Screen.fullScreen);
		EventResolutionChange.SafeInvoke(s_width, s_height);
	}

	/// <summary>
	/// All three size pairs start equal to Unity's screen size when the type is first accessed.
	/// </summary>
	static Screen()
	{
		s_width = UnityEngine.Screen.width;
		s_height = UnityEngine.Screen.height;

		s_origWidth = UnityEngine.Screen.width;
		s_origHeight = UnityEngine.Screen.height;

		s_realWidth = UnityEngine.Screen.width;
		s_realHeight = UnityEngine.Screen.height;

		s_faked = false;
	}

	private static int s_width;
	private static int s_height;

	private static int s_origWidth;
	private static int s_origHeight;

	private static int s_realWidth;
	private static int s_realHeight;

	private static bool s_faked;
}

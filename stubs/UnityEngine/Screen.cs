// Stand-in for the Unity engine's Screen: a plain host replacement, no display. The size is what
// SetResolution last set (1920x1080 at start).
namespace UnityEngine
{
    public struct Resolution
    {
    }

    public enum ScreenOrientation
    {
        LandscapeLeft = 3
    }

    public static class Screen
    {
        public static int width { get; private set; }
        public static int height { get; private set; }
        public static bool fullScreen { get; set; }
        /// <summary>
        /// Fixed at 96 here; Unity reports the display's DPI, or 0 if unknown.
        /// </summary>
        public static float dpi { get { return 96f; } }
        public static ScreenOrientation orientation { get; set; }
        public static int sleepTimeout { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; }
        public static bool autorotateToLandscapeRight { get; set; }
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }

        public static Resolution currentResolution { get { return new Resolution(); } }
        public static Resolution[] resolutions { get { return new[] { currentResolution }; } }

        static Screen() { Reset(); }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            // Applies at once here; Unity applies a resolution change when the current frame ends.
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }

        internal static void Reset()
        {
            SetResolution(1920, 1080, true);
            orientation = ScreenOrientation.LandscapeLeft;
            sleepTimeout = -2;
            autorotateToLandscapeLeft = autorotateToLandscapeRight = true;
            autorotateToPortrait = autorotateToPortraitUpsideDown = false;
        }
    }
}

// Stand-in for Unity's UnityEngine.Screen: the game's window on a display. The display is a device stand-in:
// the host sets its resolution and the window's state with SetDisplay.

namespace UnityEngine
{
    public static class Screen
    {
        private const int DefaultWidth = 1920;
        private const int DefaultHeight = 1080;

        private static Resolution s_Display;
        private static int s_Width;
        private static int s_Height;
        private static bool s_FullScreen;

        static Screen()
        {
            SetDisplay(DefaultWidth, DefaultHeight);
            Host.Resetting += () => SetDisplay(DefaultWidth, DefaultHeight);
        }

        // The window's size in pixels.
        public static int width => s_Width;

        public static int height => s_Height;

        public static bool fullScreen => s_FullScreen;

        // The display's own resolution.
        public static Resolution currentResolution => s_Display;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            s_Width = width;
            s_Height = height;
            s_FullScreen = fullscreen;
        }

        // Host: a display of displayWidth x displayHeight; the window fills it in full screen.
        public static void SetDisplay(int displayWidth, int displayHeight)
        {
            s_Display = new Resolution { width = displayWidth, height = displayHeight };
            s_Width = displayWidth;
            s_Height = displayHeight;
            s_FullScreen = true;
        }
    }
}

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

        // Setting it keeps the size, as in Unity.
        public static bool fullScreen
        {
            get { return s_FullScreen; }
            set { s_FullScreen = value; }
        }

        // The display's own resolution.
        public static Resolution currentResolution => s_Display;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            s_Width = width;
            s_Height = height;
            s_FullScreen = fullscreen;
        }

        // Host: a display of displayWidth x displayHeight; the window fills it in full screen, unless a size is given.
        public static void SetDisplay(int displayWidth, int displayHeight, int windowWidth = 0, int windowHeight = 0, bool fullScreen = true)
        {
            s_Display = new Resolution { width = displayWidth, height = displayHeight };
            s_Width = windowWidth > 0 ? windowWidth : displayWidth;
            s_Height = windowHeight > 0 ? windowHeight : displayHeight;
            s_FullScreen = fullScreen;
        }
    }
}

// Stand-in for Unity's UnityEngine.Application (own code).
namespace UnityEngine
{
    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;

        public static bool isPlaying => true;

        public static string persistentDataPath => System.AppContext.BaseDirectory;
    }
}

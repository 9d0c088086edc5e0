// Stand-in for Unity's UnityEngine.Time: the simulated clock that Host advances (own code).
namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        internal static double fixedNow;
        internal static float frameDelta;
        internal static bool inFixedStep;

        // Inside FixedUpdate, deltaTime is fixedDeltaTime and time is the fixed step's time.
        public static float deltaTime => inFixedStep ? fixedDeltaTime : frameDelta;

        public static float fixedDeltaTime { get; set; } = 0.02f;

        public static float time => (float)(inFixedStep ? fixedNow : now);

        public static float realtimeSinceStartup => (float)now;

        public static int frameCount { get; internal set; }

        internal static void Reset()
        {
            now = fixedNow = 0;
            frameDelta = 0f;
            inFixedStep = false;
            fixedDeltaTime = 0.02f;
            frameCount = 0;
        }
    }
}

// Stand-in for Unity's UnityEngine.Time: the simulated clock that Host advances (own code).
namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        internal static double fixedNow;
        internal static double unscaledNow;
        internal static float frameDelta;
        internal static bool inFixedStep;

        // Inside FixedUpdate, deltaTime is fixedDeltaTime and time is the fixed step's time.
        public static float deltaTime => inFixedStep ? fixedDeltaTime : frameDelta;

        public static float fixedDeltaTime { get; set; } = 0.02f;

        public static float time => (float)(inFixedStep ? fixedNow : now);

        public static double timeAsDouble => inFixedStep ? fixedNow : now;

        public static float fixedTime => (float)fixedNow;

        public static float unscaledDeltaTime { get; internal set; }

        public static float unscaledTime => (float)unscaledNow;

        public static float realtimeSinceStartup => (float)unscaledNow;

        public static float smoothDeltaTime => deltaTime;

        public static float timeScale { get; set; } = 1f;

        public static int frameCount { get; internal set; }

        internal static void Reset()
        {
            now = fixedNow = unscaledNow = 0;
            frameDelta = unscaledDeltaTime = 0f;
            inFixedStep = false;
            fixedDeltaTime = 0.02f;
            timeScale = 1f;
            frameCount = 0;
        }
    }
}

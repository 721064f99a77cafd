// Stand-in for UnityEngine.Time (Unity engine; not on any registry). The clock is driven by Engine.Frame(dt):
// realtimeSinceStartup follows the host's frame times (unscaled), so a host that runs frames faster than
// real time sees consistent game and "real" time.
namespace UnityEngine
{
    public static class Time
    {
        internal static float s_DeltaTime, s_UnscaledDeltaTime, s_Time, s_UnscaledTime, s_FixedTime, s_TimeScale = 1f;
        internal static bool s_InFixedStep;
        internal static int s_FrameCount;
        internal const float MaximumDeltaTime = 1f / 3f;

        public static float deltaTime => s_InFixedStep ? fixedDeltaTime : s_DeltaTime;
        public static float unscaledDeltaTime => s_UnscaledDeltaTime;
        public static float time => s_InFixedStep ? s_FixedTime : s_Time;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float realtimeSinceStartup => s_UnscaledTime;
        public static int frameCount => s_FrameCount;
        public static float timeScale
        {
            get => s_TimeScale;
            set
            {
                if (value < 0f || value > 100f) { Debug.LogError("Time.timeScale is out of range. Needs to be between 0 and 100."); return; }
                s_TimeScale = value;
            }
        }

        internal static void Reset()
        {
            s_DeltaTime = s_UnscaledDeltaTime = s_Time = s_UnscaledTime = s_FixedTime = 0f;
            s_TimeScale = 1f; s_FrameCount = 0; s_InFixedStep = false;
            fixedDeltaTime = 0.02f;
        }
    }
}

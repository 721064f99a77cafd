// Stand-ins for UnityEngine.Screen, UnityEngine.QualitySettings and UnityEngine.Resources (Unity engine; not on
// any registry). There is no display: the screen keeps the size it is given (1920x1080 by default).
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
    }

    public static class QualitySettings
    {
        const int LevelCount = 6;   // Unity's default levels: Very Low ... Ultra
        static int s_Level = 3;
        public static void SetQualityLevel(int index) => s_Level = Mathf.Clamp(index, 0, LevelCount - 1);
    }

    // assets live in memory only; nothing to unload
    public static class Resources
    {
        public static AsyncOperation UnloadUnusedAssets()
        {
            var op = new AsyncOperation();
            op.Complete();
            return op;
        }
    }
}

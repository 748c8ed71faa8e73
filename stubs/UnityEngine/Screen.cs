// Stand-in for the Unity engine's UnityEngine.Screen (the engine is not rebuilt here): a fixed portrait
// phone screen.
namespace UnityEngine
{
    /// <summary>
    /// 屏幕尺寸
    /// </summary>
    public static class Screen
    {
        public static int width = 1080;

        public static int height = 1920;
    }
}

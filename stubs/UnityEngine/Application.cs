// Stand-in for the Unity engine's UnityEngine.Application (the engine is not rebuilt here): the game is
// playing, and its saves go to a folder beside the program.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// 应用信息
    /// </summary>
    public static class Application
    {
        public static bool isPlaying = true;

        public static string persistentDataPath = Path.Combine(AppContext.BaseDirectory, "PersistentData");
    }
}

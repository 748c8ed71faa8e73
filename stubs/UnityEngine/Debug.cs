// Stand-in for the Unity engine's UnityEngine.Debug (the engine is not rebuilt here): the log goes to the
// console, errors to its error stream.
using System;

namespace UnityEngine
{
    /// <summary>
    /// 日志
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Out.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}

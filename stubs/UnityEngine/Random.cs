// Stand-in for the Unity engine's UnityEngine.Random (the engine is not rebuilt here): only what src/ calls.
namespace UnityEngine
{
    /// <summary>
    /// 随机数
    /// </summary>
    public static class Random
    {
        private static System.Random s_Random = new System.Random();

        /// <summary>
        /// 整数版本不包含上限
        /// </summary>
        public static int Range(int min, int max)
        {
            return s_Random.Next(min, max);
        }
    }
}

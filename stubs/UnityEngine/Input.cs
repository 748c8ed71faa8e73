// Stand-in for the Unity engine's UnityEngine.Input (the engine is not rebuilt here): the pointer is a
// settable position that starts at the screen's centre.
namespace UnityEngine
{
    /// <summary>
    /// 输入
    /// </summary>
    public static class Input
    {
        public static Vector3 mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
    }
}

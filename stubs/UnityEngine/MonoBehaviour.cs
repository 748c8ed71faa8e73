// Stand-in for the Unity engine's UnityEngine.MonoBehaviour (the engine is not rebuilt here): only what src/ calls.
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// 脚本组件: 引擎按名字调用Awake, OnEnable, OnDisable
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal void SendMessage(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
            if (method != null)
            {
                method.Invoke(this, null);
            }
        }
    }
}

// Stand-in for the Unity engine's UnityEngine.Object (the engine is not rebuilt here): only what src/ calls.
namespace UnityEngine
{
    /// <summary>
    /// 引擎对象的基类
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }
    }
}

// Stand-in for the Unity engine's UnityEngine.TrailRenderer (the engine is not rebuilt here): nothing is
// drawn, so Clear has no trail points to drop.
namespace UnityEngine
{
    /// <summary>
    /// 拖尾
    /// </summary>
    public class TrailRenderer : Component
    {
        public void Clear()
        {
        }
    }
}

// Stand-in for the Unity engine's UnityEngine.RaycastHit (the engine is not rebuilt here): CameraMain only
// declares a field of it.
namespace UnityEngine
{
    /// <summary>
    /// 射线检测结果
    /// </summary>
    public struct RaycastHit
    {
    }
}

// Stand-in for the Unity engine's UnityEngine.RectTransform (the engine is not rebuilt here): only what src/ calls.
namespace UnityEngine
{
    /// <summary>
    /// UI节点的矩形变换
    /// </summary>
    public class RectTransform : Transform
    {
        public Vector2 anchorMax { get; set; }

        public Vector2 anchorMin { get; set; }

        public Vector2 pivot { get; set; }

        public Vector2 sizeDelta { get; set; }

        public Vector3 anchoredPosition3D { get; set; }
    }
}

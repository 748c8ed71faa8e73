// Stand-in for the Unity engine's UnityEngine.Camera (the engine is not rebuilt here): an orthographic camera
// that maps between world and screen from its position and Screen's size.
namespace UnityEngine
{
    /// <summary>
    /// 正交相机
    /// </summary>
    public class Camera : Component
    {
        public float orthographicSize = 5;

        private float HalfWidth
        {
            get
            {
                return orthographicSize * Screen.width / Screen.height;
            }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 offset = position - transform.position;
            return new Vector3((offset.x / HalfWidth + 1) * Screen.width / 2, (offset.y / orthographicSize + 1) * Screen.height / 2, offset.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 offset = new Vector3((position.x * 2 / Screen.width - 1) * HalfWidth, (position.y * 2 / Screen.height - 1) * orthographicSize, position.z);
            return transform.position + offset;
        }
    }
}

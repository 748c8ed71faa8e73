// Stand-in for the Unity engine's UnityEngine.Rect (the engine is not rebuilt here): only what src/ calls.
namespace UnityEngine
{
    /// <summary>
    /// 矩形, 只判断x和y
    /// </summary>
    public struct Rect
    {
        private float m_X;

        private float m_Y;

        private float m_Width;

        private float m_Height;

        public Rect(float x, float y, float width, float height)
        {
            m_X = x;
            m_Y = y;
            m_Width = width;
            m_Height = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= m_X && point.x < m_X + m_Width && point.y >= m_Y && point.y < m_Y + m_Height;
        }

        public bool Contains(Vector3 point)
        {
            return Contains(new Vector2(point.x, point.y));
        }
    }
}

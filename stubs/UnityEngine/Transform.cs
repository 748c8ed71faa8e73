// Stand-in for the Unity engine's UnityEngine.Transform (the engine is not rebuilt here): only what src/ calls.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// 位置, 缩放, 角度与父子关系; 世界坐标只叠加父节点的位置
    /// </summary>
    public class Transform : Component
    {
        internal List<Transform> m_Children = new List<Transform>();

        private Transform m_Parent;

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; }

        public Vector3 localEulerAngles { get; set; }

        public Transform()
        {
            localScale = new Vector3(1, 1, 1);
        }

        public Vector3 position
        {
            get
            {
                return m_Parent == null ? localPosition : m_Parent.position + localPosition;
            }
            set
            {
                localPosition = m_Parent == null ? value : value - m_Parent.position;
            }
        }

        /// <summary>
        /// The local position is kept, so the world position shifts; Unity's SetParent keeps the
        /// world position by default.
        /// </summary>
        public void SetParent(Transform parent)
        {
            if (m_Parent != null)
            {
                m_Parent.m_Children.Remove(this);
            }
            m_Parent = parent;
            if (m_Parent != null)
            {
                m_Parent.m_Children.Add(this);
            }
        }
    }
}

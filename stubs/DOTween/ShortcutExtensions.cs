// Stand-in for DOTween's shortcut extensions (the library can't be had here): the camera shake and the
// transform scale that src/ starts.
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// 相机震动与缩放的快捷方法
    /// </summary>
    public static class ShortcutExtensions
    {
        public static Tweener DOShakePosition(this Camera camera, float duration, float strength, int vibrato, float randomness, bool snapping)
        {
            // This stub ignores vibrato and randomness and moves the camera the full strength in a
            // random x-y direction on every update; DOTween uses both values to shape the shake.
            return new ShakeTweener(camera.transform, duration, strength, snapping);
        }

        public static Tweener DOScale(this Transform transform, Vector3 endValue, float duration)
        {
            return new ScaleTweener(transform, endValue, duration);
        }

        /// <summary>
        /// 运行中位置向随机方向偏移strength, 结束时回到原处
        /// </summary>
        private class ShakeTweener : Tweener
        {
            private static System.Random s_Random = new System.Random();

            private Transform m_Target;

            private Vector3 m_Origin;

            private float m_Strength;

            private bool m_Snapping;

            public ShakeTweener(Transform target, float duration, float strength, bool snapping) : base(duration)
            {
                m_Target = target;
                m_Origin = target.position;
                m_Strength = strength;
                m_Snapping = snapping;
            }

            protected override void Apply(float progress)
            {
                if (progress >= 1)
                {
                    m_Target.position = m_Origin;
                    return;
                }
                double angle = s_Random.NextDouble() * 2 * System.Math.PI;
                m_Target.position = m_Origin + new Vector3(Offset(System.Math.Cos(angle)), Offset(System.Math.Sin(angle)), 0);
            }

            private float Offset(double direction)
            {
                double offset = direction * m_Strength;
                return (float)(m_Snapping ? System.Math.Round(offset) : offset);
            }
        }

        /// <summary>
        /// 从当前缩放线性过渡到目标缩放
        /// </summary>
        private class ScaleTweener : Tweener
        {
            private Transform m_Target;

            private Vector3 m_From;

            private Vector3 m_To;

            public ScaleTweener(Transform target, Vector3 endValue, float duration) : base(duration)
            {
                m_Target = target;
                m_From = target.localScale;
                m_To = endValue;
            }

            protected override void Apply(float progress)
            {
                // This stub applies progress linearly, unlike DOTween, whose tweens use an OutQuad
                // ease by default.
                m_Target.localScale = new Vector3(m_From.x + (m_To.x - m_From.x) * progress, m_From.y + (m_To.y - m_From.y) * progress, m_From.z + (m_To.z - m_From.z) * progress);
            }
        }
    }
}

// Stand-in for DOTween's DG.Tweening.Tweener (the library can't be had here): a tween that runs from 0 to its
// duration as DOTween.ManualUpdate advances it.
using System;

namespace DG.Tweening
{
    /// <summary>
    /// 补间动画
    /// </summary>
    public abstract class Tweener
    {
        private float m_Duration;

        private float m_Elapsed;

        private Action m_OnComplete;

        protected Tweener(float duration)
        {
            m_Duration = duration;
            DOTween.s_Running.Add(this);
        }

        public Tweener OnComplete(Action action)
        {
            m_OnComplete = action;
            return this;
        }

        /// <summary>
        /// 跳到结尾并回调, 之后不再运行
        /// </summary>
        public void Complete()
        {
            if (!DOTween.s_Running.Remove(this))
            {
                return;
            }
            Apply(1);
            if (m_OnComplete != null) m_OnComplete();
        }

        public void Kill(bool complete = false)
        {
            if (complete)
            {
                Complete();
            }
            DOTween.s_Running.Remove(this);
        }

        internal void Update(float deltaTime)
        {
            m_Elapsed += deltaTime;
            if (m_Elapsed >= m_Duration)
            {
                Complete();
            }
            else
            {
                Apply(m_Elapsed / m_Duration);
            }
        }

        /// <summary>
        /// 按进度(0到1)设置目标
        /// </summary>
        protected abstract void Apply(float progress);
    }
}

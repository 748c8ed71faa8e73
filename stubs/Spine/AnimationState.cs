// Stand-in for the Spine runtime's Spine.AnimationState (the runtime can't be had here): the tracks of a
// skeleton that has the animations named when it is made.
using System;
using System.Collections.Generic;

namespace Spine
{
    /// <summary>
    /// 骨骼动画的播放轨道
    /// </summary>
    public class AnimationState
    {
        private List<string> m_Animations;

        private Dictionary<int, string> m_Tracks = new Dictionary<int, string>();

        public AnimationState(params string[] animations)
        {
            m_Animations = new List<string>(animations);
        }

        public void SetAnimation(int trackIndex, string animationName, bool loop)
        {
            if (!m_Animations.Contains(animationName))
            {
                throw new ArgumentException("Animation not found: " + animationName);
            }
            m_Tracks[trackIndex] = animationName;
        }

        internal void ClearTracks()
        {
            m_Tracks.Clear();
        }
    }
}

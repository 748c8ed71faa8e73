// Stand-in for the Spine runtime's Spine.Unity.SkeletonAnimation (the runtime can't be had here): a
// component holding an animation state, by default of a skeleton with no animations.
using UnityEngine;

namespace Spine.Unity
{
    /// <summary>
    /// 骨骼动画组件
    /// </summary>
    public class SkeletonAnimation : MonoBehaviour
    {
        public AnimationState state = new AnimationState();

        public void ClearState()
        {
            state.ClearTracks();
        }
    }
}

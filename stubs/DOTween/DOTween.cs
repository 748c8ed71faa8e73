// Stand-in for DOTween's DG.Tweening.DOTween (the library can't be had here): every tween is updated by hand.
using System.Collections.Generic;

namespace DG.Tweening
{
    /// <summary>
    /// 补间动画的驱动
    /// </summary>
    public static class DOTween
    {
        internal static List<Tweener> s_Running = new List<Tweener>();

        public static void ManualUpdate(float deltaTime, float unscaledDeltaTime)
        {
            foreach (Tweener tweener in s_Running.ToArray())
            {
                tweener.Update(deltaTime);
            }
        }
    }
}

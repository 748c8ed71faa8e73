/*
 * Captures the starting layout and particle rotations of an effect's hierarchy so that
 * ResetProperties can restore an instance to them, and drives scaling, pausing, mirroring and
 * Spine playback. BindData fills parallel arrays, indexed alike, from GetComponentsInChildren.
 * ResetProperties writes them back by the same index, so BindData must have run on the same
 * hierarchy first. ChangeEffectSize keeps its tweens in a list so CloseTweener can end them before
 * a new resize.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

/// <summary>
/// 实现可离线的特效
/// </summary>

public class EffectOfflineData : OfflineData
{
    /// <summary>
    /// 特效内的RectTransform
    /// </summary>
    public RectTransform[] m_RectTrs;

    /// <summary>
    /// 锚点
    /// </summary>
    public Vector2[] m_AnchorMax;
    /// <summary>
    /// Entry i of each snapshot array belongs to the RectTransform at index i of m_RectTrs.
    /// </summary>
    public Vector2[] m_AnchorMin;

    /// <summary>
    /// 支点
    /// </summary>
    public Vector2[] m_Pivot;

    /// <summary>
    /// 大小
    /// </summary>
    public Vector2[] m_SizeDelta;

    /// <summary>
    /// 锚点坐标
    /// </summary>
    public Vector3[] m_AnchoredPosition3D;

    /// <summary>
    /// 特效内的粒子旋转角度
    /// </summary>
    public float[] m_ParticleRot;

    /// <summary>
    /// 拖尾
    /// </summary>
    public TrailRenderer[] m_TrailRe;

    /// <summary>
    /// spine动画
    /// </summary>
    public SkeletonAnimation[] m_SkeleAnim;

    /// <summary>
    /// 特效内的粒子
    /// </summary>
    public ParticleSystem[] m_Particle;

    /// <summary>
    /// 存储运行的动画
    /// </summary>
    List<Tweener> m_TweenerList = new List<Tweener>();

    /// <summary>
    /// 关闭动画
    /// </summary>
    public void CloseTweener()
    {
        // Complete jumps each tween to its end value before Kill, so an interrupted resize leaves
        // the particle at its target scale and not partway there.
        for (int i = 0; i < m_TweenerList.Count; i++)
        {
            if (m_TweenerList[i] != null)
            {
                m_TweenerList[i].Complete();
                m_TweenerList[i].Kill(false);
            }
        }

        m_TweenerList.Clear();
    }

    /// <summary>
    /// 更改特效大小
    /// </summary>
    public void ChangeEffectSize(Vector3 size, float time)
    {
        CloseTweener();
        for (int i = 0; i < m_Particle.Length; i++)
        {
            // A time of exactly zero sets the scale at once. Any other value tweens it over that
            // many seconds. Example: size (2,2,2) and time 0.5 first finish any earlier resize,
            // then grow each particle transform to double over half a second. Spine objects are
            // not scaled.
            if (time == 0)
            {
                m_Particle[i].transform.localScale = size;
            }
            else
            {
                m_TweenerList.Add(m_Particle[i].transform.DOScale(size, time));
            }
        }
    }

    protected virtual void OnDisable()
    {
        if (m_SkeleAnim != null)
        {
            foreach (SkeletonAnimation anim in m_SkeleAnim)
                anim.ClearState();
        }
    }

    protected virtual void OnEnable()
    {
        if (this != null)
        {
            if (m_SkeleAnim != null)
            {
                foreach (SkeletonAnimation anim in m_SkeleAnim)
                {
                    try
                    {
                        // Each Spine animation restarts on track 0 with the animation named
                        // "animation", without looping. If the call throws, the exception is
                        // caught and logged with the object's name, and the loop moves on.
                        if (anim != null && anim.state != null)
                            anim.state.SetAnimation(0, "animation", false);
                    }
                    catch
                    {
                        Debug.LogError(anim.name + "动画名称错误，不是animation");
                    }
                }
            }
        }
    }

    /// <summary>
    /// 翻转特效
    /// </summary>
    public void Mirror()
    {
        for (int i = 0; i < m_Particle.Length; i++)
        {
            // Each call adds 180 degrees about Y and negates startRotation, so a second call
            // restores the sign and brings the angle to a full turn.
            m_Particle[i].transform.localEulerAngles += new Vector3(0, 180, 0);
            m_Particle[i].startRotation = -m_Particle[i].startRotation;
        }

        if (m_SkeleAnim != null)
        {
            foreach (SkeletonAnimation anim in m_SkeleAnim)
            {
                anim.transform.localEulerAngles += new Vector3(0, 180, 0);
            }
        }
    }

    public override void ResetProperties(bool recoverPos = true)
    {
        base.ResetProperties(recoverPos);
        // Any exception here ends the rest of the restore and is only logged, with the name of
        // m_AllPoint's first entry. That includes arrays left null because BindData never ran, or
        // arrays that no longer match the components.
        try
        {
            {
                int lenth = m_RectTrs.Length;
                for (int i = 0; i < lenth; i++)
                {
                    RectTransform rect = m_RectTrs[i];
                    if (rect != null)
                    {
                        rect.anchorMax = m_AnchorMax[i];
                        rect.anchorMin = m_AnchorMin[i];
                        rect.pivot = m_Pivot[i];
                        rect.sizeDelta = m_SizeDelta[i];
                        rect.anchoredPosition3D = m_AnchoredPosition3D[i];
                    }
                }
            }

            {
                int lenth = m_Particle.Length;
                for (int i = 0; i < lenth; i++)
                {
                    // Clear(true) then Play(true) restarts each system and its children from
                    // empty. Restoring the saved start rotation undoes a sign flip left by Mirror.
                    m_Particle[i].Clear(true);
                    m_Particle[i].Play(true);
                    m_Particle[i].startRotation = m_ParticleRot[i];
                }
            }

            {
                int lenth = m_TrailRe.Length;
                for (int i = 0; i < lenth; i++)
                {
                    m_TrailRe[i].Clear();
                }
            }
        }
        catch
        {
            Debug.LogError(m_AllPoint[0].name + " This Prefab offlineData Error!");
        }
    }

    /// <summary>
    /// OfflineData绑定RectTransform Particle Spine
    /// </summary>
    public override void BindData()
    {
        base.BindData();
        // Passing true includes inactive objects, and the root's own component if it has one, so
        // the arrays cover the whole hierarchy.
        m_RectTrs = gameObject.GetComponentsInChildren<RectTransform>(true);
        int length = m_RectTrs.Length;
        m_Pivot = new Vector2[length];
        m_AnchorMax = new Vector2[length];
        m_AnchorMin = new Vector2[length];
        m_SizeDelta = new Vector2[length];
        m_AnchoredPosition3D = new Vector3[length];
        for (int i = 0; i < length; i++)
        {
            RectTransform rect = m_RectTrs[i];
            m_AnchorMax[i] = rect.anchorMax;
            m_AnchorMin[i] = rect.anchorMin;
            m_Pivot[i] = rect.pivot;
            m_SizeDelta[i] = rect.sizeDelta;
            m_AnchoredPosition3D[i] = rect.anchoredPosition3D;
        }
        m_Particle = gameObject.GetComponentsInChildren<ParticleSystem>(true);
        m_ParticleRot = new float[m_Particle.Length];
        for (int i = 0; i < m_Particle.Length; i++)
        {
            m_ParticleRot[i] = m_Particle[i].startRotation;
        }

        m_TrailRe = gameObject.GetComponentsInChildren<TrailRenderer>(true);
        m_SkeleAnim = gameObject.GetComponentsInChildren<SkeletonAnimation>(true);
    }

    public override void Panuse(bool pause)
    {
        if (pause)
        {
            // Pause freezes particles where they are, and Play resumes them. Spine animations and
            // tweens are untouched.
            for (int j = m_Particle.Length, i = 0; i < j; i++)
            {
                m_Particle[i].Pause();
            }
        }
        else
        {
            for (int j = m_Particle.Length, i = 0; i < j; i++)
            {
                m_Particle[i].Play();
            }
        }


    }

}

/*
 * Records the local position, scale and Euler rotation of the object and of every descendant, then
 * restores them so that a reused object looks as it did when bound. BindData must run before
 * ResetProperties, which reads the arrays that BindData fills.
 */
using UnityEngine;

/// <summary>
/// 可离线(回收后复用)的物体: 记录并恢复所有子节点的位置, 缩放和角度
/// </summary>
public class OfflineData : MonoBehaviour
{
    /// <summary>
    /// 所有节点
    /// </summary>
    public Transform[] m_AllPoint;

    public Vector3[] m_AllPointPos;

    public Vector3[] m_AllPointScale;

    public Vector3[] m_AllPointRot;

    /// <summary>
    /// 记录所有节点(包括隐藏的)的初始属性
    /// </summary>
    public virtual void BindData()
    {
        // Passing true includes inactive children, and the array also holds this object's own
        // transform.
        m_AllPoint = gameObject.GetComponentsInChildren<Transform>(true);
        int length = m_AllPoint.Length;
        m_AllPointPos = new Vector3[length];
        m_AllPointScale = new Vector3[length];
        m_AllPointRot = new Vector3[length];
        for (int i = 0; i < length; i++)
        {
            m_AllPointPos[i] = m_AllPoint[i].localPosition;
            m_AllPointScale[i] = m_AllPoint[i].localScale;
            m_AllPointRot[i] = m_AllPoint[i].localEulerAngles;
        }
    }

    /// <summary>
    /// 还原属性, recoverPos为false时不还原位置
    /// </summary>
    public virtual void ResetProperties(bool recoverPos = true)
    {
        for (int i = 0; i < m_AllPoint.Length; i++)
        {
            // With recoverPos false, a reused object keeps where it was placed while its scale and
            // rotation are reset.
            if (recoverPos)
            {
                m_AllPoint[i].localPosition = m_AllPointPos[i];
            }
            m_AllPoint[i].localScale = m_AllPointScale[i];
            m_AllPoint[i].localEulerAngles = m_AllPointRot[i];
        }
    }

    /// <summary>
    /// 暂停或继续
    /// </summary>
    public virtual void Panuse(bool pause)
    {
    }
}

/*
 * Singleton component on a camera object. It caches its Camera and captures the screen rectangle
 * at Awake. It shakes the camera with a DOTween tween while tracking a shake flag, and tests
 * whether a world position projects inside the screen.
 */
using System;
using UnityEngine;
using DG.Tweening;
using LitJson;

public class CameraMain : MonoSingleton<CameraMain>
{
    #region Fields
    private RaycastHit m_CameraHit;

    private Camera m_MainCamera;
    /// <summary>
    /// 主相机
    /// </summary>
    public Camera MainCamera
    {
        get
        {
            return m_MainCamera;
        }
        set
        {
            m_MainCamera = value;
        }
    }

    private Transform m_FocusTrs;
    /// <summary>
    /// 聚焦目标
    /// </summary>
    public Transform FocusTrs
    {
        get
        {
            return m_FocusTrs;
        }
    }

    private Vector2 m_CurFocusPos;
    /// <summary>
    /// 当前焦点位置
    /// </summary>
    public Vector2 CurFocusPos
    {
        get
        {
            return m_CurFocusPos;
        }
    }

    /// <summary>
    /// 去除大小,当前位置的差值,用于摄像机聚焦目标位置
    /// </summary>
    private Vector3 m_DifferencePos;

    private Rect m_ScreenRect;
    #endregion

    protected override void Awake()
    {
        m_MainCamera = this.GetComponent<Camera>();
        base.Awake();
        // Screen size is read once here, so the rect keeps the Awake-time resolution even if the
        // screen size changes later.
        m_ScreenRect = new Rect(0, 0, Screen.width,Screen.height);
    }

    /// <summary>
    /// 显示或者隐藏所有辐射
    /// </summary>
    public void ShowOrHideRadia(bool show)
    {

    }


    private bool m_Shake;

    /// <summary>
    /// 摄像机震动
    /// </summary>
    public void Shake(float time, Action callBack = null)
    {
        m_Shake =true;

        // m_Shake stays true until the tween completes. The caller's callback runs before the flag
        // is cleared.
        MainCamera.DOShakePosition(time, 0.8f, 10, 90, true).OnComplete(() =>
        {
            if (callBack != null) callBack();

            m_Shake = false;
        });


    }

    /// <summary>
    /// 判断是否在相机内
    /// </summary>
    public bool IsContainCamera(Vector3 pos)
    {
        // Projects the position to pixel coordinates and tests it against the full-screen rect.
        // Only x and y decide the result, and depth is not tested.
        if (!m_ScreenRect.Contains(m_MainCamera.WorldToScreenPoint(pos))) return false;

        return true;
    }

    /// <summary>
    ///     游戏光波效果变化
    /// </summary>
    public void CameraColorChange()
    {
        
    }
}

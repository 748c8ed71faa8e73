/*
 * Keeps one GameObject per window name, creating it on the first open and reactivating it
 * afterwards, and converts screen points through the main camera.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面管理
/// </summary>
public class UiManager : Singleton<UiManager>
{
    /// <summary>
    /// 打开过的窗口
    /// </summary>
    public Dictionary<string, GameObject> m_AllWndDic = new Dictionary<string, GameObject>();

    /// <summary>
    /// 打开窗口, 已有的窗口重新显示
    /// </summary>
    public void PopUpWnd(string wndName)
    {
        GameObject wnd = null;
        // A name that was opened before reuses its object instead of creating a duplicate.
        if (!m_AllWndDic.TryGetValue(wndName, out wnd))
        {
            wnd = new GameObject(wndName);
            m_AllWndDic.Add(wndName, wnd);
        }
        wnd.SetActive(true);
    }

    /// <summary>
    /// 屏幕坐标转世界坐标
    /// </summary>
    public Vector3 UIPointToWorld(Vector3 point)
    {
        return CameraMain.Instance.MainCamera.ScreenToWorldPoint(point);
    }
}

using UnityEngine;

/// <summary>
/// 全局界面功能
/// </summary>
public class GameGlobalManager
{
    /// <summary>
    /// 显示提示
    /// </summary>
    public static void OpenHint(string hint)
    {
        Debug.Log(hint);
    }
}

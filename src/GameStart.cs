using UnityEngine;

/// <summary>
/// 游戏入口: 代替Unity播放器启动游戏
/// </summary>
public class GameStart
{
    /// <summary>
    /// 创建主相机, 读取存档, 创建战场
    /// </summary>
    public static void Init()
    {
        GameObject mainCamera = new GameObject("Main Camera");
        mainCamera.AddComponent<Camera>();
        mainCamera.transform.position = new Vector3(0, 0, -10);
        mainCamera.AddComponent<CameraMain>();
        Singleton<ArchiveManager>.Instance.LoadGlobal();
        Singleton<GamePlayManager>.Instance.CreatAll();
    }

    public static void Main(string[] args)
    {
        Init();
    }
}

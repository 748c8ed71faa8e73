/*
 * Console entry point that creates a camera, loads the save and builds the battlefield, then reads
 * commands until input ends. Each line goes to TestCommandLine. Unknown commands are reported,
 * exceptions are logged instead of ending the loop, and a one-line status is printed after every
 * line. The save is written only once input ends.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 游戏入口: 代替Unity播放器启动游戏, 把输入的每行命令交给控制台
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
        // Loading must come before CreatAll because the monsters are chosen by the loaded Level.
        Singleton<ArchiveManager>.Instance.LoadGlobal();
        Singleton<GamePlayManager>.Instance.CreatAll();
    }

    public static void Main(string[] args)
    {
        Init();
        Singleton<GamePlayManager>.Instance.ArchieveFinishAction = delegate { Console.WriteLine("成就完成"); };
        string line;
        // ReadLine returns null at end of input, which ends the loop.
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                if (!TestCommandLine.Instance.CommandLine(line))
                {
                    Console.WriteLine(string.Format("未知命令: {0}", line));
                }
            }
            catch (Exception e)
            {
                Debug.LogError(string.Format("{0}: {1}", e.GetType().Name, e.Message));
            }
            // Printed even after a failed command, so the state left by a partial change is
            // visible.
            Console.WriteLine(GetStatus());
        }
        Singleton<ArchiveManager>.Instance.SaveGlobal();
    }

    /// <summary>
    /// 一行状态: 萌币, 萌晶, 关卡, 萌王, 战场, 窗口, 成就
    /// </summary>
    private static string GetStatus()
    {
        GamePlayManager manager = Singleton<GamePlayManager>.Instance;
        BattleManager battle = Singleton<BattleManager>.Instance;
        List<string> characters = new List<string>();
        foreach (Character character in manager.AllCharacterList)
        {
            characters.Add(string.Format("{0}:{1}", character.Data.Id, (int)character.m_CurLevel));
        }
        List<string> windows = new List<string>();
        foreach (KeyValuePair<string, GameObject> pair in Singleton<UiManager>.Instance.m_AllWndDic)
        {
            // Only active windows are listed; hidden ones stay in the dictionary.
            if (pair.Value.activeSelf)
            {
                windows.Add(pair.Key);
            }
        }
        List<string> archieves = new List<string>();
        foreach (Archieve archieve in manager.AllArchieveList)
        {
            // Each achievement shows as id:progress/target, for example 3:2/10.
            archieves.Add(string.Format("{0}:{1}/{2}", archieve.Data.Id, archieve.CurPlan, archieve.Data.Value));
        }
        return string.Format("gold={0} mojing={1} level={2} atklevel={3} testprob={4} characters=[{5}] monsters={6} frost={7} atkup={8} speedup={9} windows=[{10}] archieves=[{11}]",
            manager.Gold, manager.Mojing, manager.Level, manager.CurAtkLevel, BattleUi.TestProb, string.Join(" ", characters), battle.AllMonsterList.Count,
            battle.IsFrost, battle.IsAtkUp, battle.IsSpeedUp, string.Join(" ", windows), string.Join(" ", archieves));
    }
}

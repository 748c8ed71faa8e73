/*
 * Shared base for tests that drive the game: the constructor starts the game once per process and
 * deletes the global save before each test, and the helpers capture console output and read the
 * save file directly.
 */
using System;
using System.IO;
using LitJson;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// 每个测试从新游戏开始; 游戏只启动一次
/// </summary>
public abstract class GameTestBase
{
    private static bool s_Started;

    protected GameTestBase()
    {
        // s_Started is static, so Init runs once no matter how many test classes derive from this
        // one.
        if (!s_Started)
        {
            GameStart.Init();
            s_Started = true;
        }
        ArchiveManager.Instance.DeleteGlobalArchive();
    }

    /// <summary>
    /// 运行action, 返回它写到控制台的内容
    /// </summary>
    protected static string CaptureConsole(Action action)
    {
        TextWriter output = Console.Out;
        TextWriter error = Console.Error;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        // Both streams go to one writer, so error text and normal output land in the same string
        // in order.
        Console.SetError(writer);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(output);
            Console.SetError(error);
        }
        return writer.ToString();
    }

    protected static string SavePath
    {
        get
        {
            return Path.Combine(Application.persistentDataPath, "GlobalArchive.json");
        }
    }

    protected static GlobalArchive ReadSave()
    {
        return JsonMapper.ToObject<GlobalArchive>(File.ReadAllText(SavePath));
    }

    protected static Archieve FindArchieve(int id)
    {
        return GamePlayManager.Instance.AllArchieveList.Find(a => a.Data.Id == id);
    }
}

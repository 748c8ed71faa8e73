/*
 * Moves all saved progress between GamePlayManager and a JSON file under
 * Application.persistentDataPath, with LitJson mapping a GlobalArchive object. LoadGlobal reads
 * the file when it exists and otherwise starts from GlobalArchive's defaults. It copies every
 * field into the manager, rebuilds characters and achievements from config data, then pays offline
 * gold for the time since SaveTime. SaveGlobal does the reverse and stamps the current Unix time.
 * DeleteGlobalArchive removes the file and reloads, so the manager drops back to defaults, then
 * rebuilds the battlefield.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;

/// <summary>
/// 存档管理: GlobalArchive.json
/// </summary>
public class ArchiveManager : Singleton<ArchiveManager>
{
    private string ArchivePath
    {
        get
        {
            return Path.Combine(Application.persistentDataPath, "GlobalArchive.json");
        }
    }

    /// <summary>
    /// 读取存档(没有时为新游戏), 建立成就, 结算离线收益
    /// </summary>
    public void LoadGlobal()
    {
        GlobalArchive archive = new GlobalArchive();
        if (File.Exists(ArchivePath))
        {
            archive = JsonMapper.ToObject<GlobalArchive>(File.ReadAllText(ArchivePath));
        }

        GamePlayManager manager = GamePlayManager.Instance;
        manager.Gold = archive.Gold;
        manager.Mojing = archive.Mojing;
        manager.Level = archive.Level;
        manager.CurAtkLevel = archive.CurAtkLevel;
        manager.CompositeCount = archive.CompositeCount;
        manager.AllUnLockSkin = archive.AllUnLockSkin;
        manager.AllFindMonsterList = archive.AllFindMonsterList;
        // Cleared first so that reloading, as DeleteGlobalArchive does, neither keeps old kill
        // counts nor throws on duplicate keys from Add.
        manager.AllKillMonsterDic.Clear();
        foreach (KeyValuePair<string, int> pair in archive.AllKillMonsterDic)
        {
            // JSON object keys are strings, so monster ids are stored as text and parsed back
            // here; a key that is not a number throws FormatException.
            manager.AllKillMonsterDic.Add(int.Parse(pair.Key), pair.Value);
        }

        CharacterData characterData = ConfigManager.Instance.FindData<CharacterData>();
        manager.AllCharacterList.Clear();
        // Ids and levels are parallel lists: the i-th level belongs to the i-th id, so
        // CharacterLevelList must be at least as long as CharacterIdList.
        for (int i = 0; i < archive.CharacterIdList.Count; i++)
        {
            Character character = new Character();
            character.Init(characterData.FindCharacter(archive.CharacterIdList[i]), archive.CharacterLevelList[i]);
            manager.AllCharacterList.Add(character);
        }

        // 成就的消息监听只能添加一次, 所以每个进程只创建一次成就
        bool create = manager.AllArchieveList.Count == 0;
        foreach (ArchieveBase data in ConfigManager.Instance.FindData<ArchieveData>().ArchieveList)
        {
            decimal curPlan = 0;
            // An achievement absent from the save keeps progress 0, because TryGetValue writes the
            // default when it fails.
            archive.ArchievePlanDic.TryGetValue(data.Id.ToString(), out curPlan);
            if (create)
            {
                Archieve archieve = new Archieve();
                archieve.Init(data, curPlan);
                manager.AllArchieveList.Add(archieve);
            }
            else
            {
                // Matches the config entry by reference, which works because ConfigManager caches
                // each table after its first load and returns the same ArchieveBase objects.
                manager.AllArchieveList.Find(a => a.Data == data).CurPlan = curPlan;
            }
        }

        if (archive.SaveTime > 0)
        {
            // Example: saved at 1000 and loaded at 1600 gives 600 seconds of offline earnings; a
            // clock set back gives zero or less and pays nothing.
            long seconds = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - archive.SaveTime;
            if (seconds > 0)
            {
                manager.ComputeOfflineTime((ulong)seconds);
            }
        }
    }

    /// <summary>
    /// 写入存档
    /// </summary>
    public void SaveGlobal()
    {
        GamePlayManager manager = GamePlayManager.Instance;
        GlobalArchive archive = new GlobalArchive();
        archive.Gold = manager.Gold;
        archive.Mojing = manager.Mojing;
        archive.Level = manager.Level;
        archive.CurAtkLevel = manager.CurAtkLevel;
        archive.CompositeCount = manager.CompositeCount;
        archive.AllUnLockSkin = manager.AllUnLockSkin;
        archive.AllFindMonsterList = manager.AllFindMonsterList;
        foreach (KeyValuePair<int, int> pair in manager.AllKillMonsterDic)
        {
            archive.AllKillMonsterDic.Add(pair.Key.ToString(), pair.Value);
        }
        foreach (Character character in manager.AllCharacterList)
        {
            archive.CharacterIdList.Add(character.Data.Id);
            archive.CharacterLevelList.Add(character.m_CurLevel);
        }
        foreach (Archieve archieve in manager.AllArchieveList)
        {
            archive.ArchievePlanDic.Add(archieve.Data.Id.ToString(), archieve.CurPlan);
        }
        archive.SaveTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        // Creates the folder if needed before writing; WriteAllText replaces any earlier file.
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(ArchivePath, JsonMapper.ToJson(archive));
    }

    /// <summary>
    /// 删除存档, 回到新游戏并重建战场
    /// </summary>
    public void DeleteGlobalArchive()
    {
        if (File.Exists(ArchivePath))
        {
            File.Delete(ArchivePath);
        }
        // With the file gone, LoadGlobal takes the defaults, so gold, level and lists reset while
        // the existing achievement objects only get their progress set to zero.
        LoadGlobal();
        GamePlayManager.Instance.CreatAll();
    }
}

/*
 * Central game state of currencies, level, counters, owned characters and achievements, shared
 * through the singleton by ArchiveManager, BattleManager and GameStart. The gain methods update a
 * value and can save at once through ArchiveManager, and AddGold also raises AwardGoldHandler.
 * ComputeOfflineTime turns elapsed seconds into gold using PlayerData, and CreatAll hands the
 * building of the field to BattleManager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 玩法数据: 萌币, 萌晶, 关卡, 萌王, 成就
/// </summary>
public class GamePlayManager : Singleton<GamePlayManager>
{
    /// <summary>
    /// 萌币
    /// </summary>
    public ulong Gold { get; set; }

    /// <summary>
    /// 萌晶
    /// </summary>
    public ulong Mojing { get; set; }

    /// <summary>
    /// 当前关卡
    /// </summary>
    public int Level { get; set; }

    public int CurAtkLevel { get; set; }

    /// <summary>
    /// 合成次数
    /// </summary>
    public int CompositeCount { get; set; }

    public List<int> AllUnLockSkin = new List<int>();

    public List<int> AllFindMonsterList = new List<int>();

    /// <summary>
    /// 每种怪物的击杀数
    /// </summary>
    public Dictionary<int, int> AllKillMonsterDic = new Dictionary<int, int>();

    public List<Character> AllCharacterList = new List<Character>();

    public List<Archieve> AllArchieveList = new List<Archieve>();

    /// <summary>
    /// 成就完成时调用
    /// </summary>
    public Action ArchieveFinishAction;

    public GamePlayManager()
    {
        // A fresh game starts at level 1, matching GlobalArchive's default.
        Level = 1;
    }

    public void AddGold(ulong gold, bool save = false)
    {
        Gold += gold;
        // Raised for every gain, including kill rewards and offline earnings.
        if (GameMessage.AwardGoldHandler != null) GameMessage.AwardGoldHandler(gold);
        if (save)
        {
            ArchiveManager.Instance.SaveGlobal();
        }
    }

    public void ReduceGold(ulong gold)
    {
        Gold -= gold;
    }

    public void AddMojing(ulong mojing, bool save = false)
    {
        Mojing += mojing;
        if (save)
        {
            ArchiveManager.Instance.SaveGlobal();
        }
    }

    /// <summary>
    /// 击杀数加一, 第一次击杀时记入图鉴
    /// </summary>
    public void AddKillMonsterCount(int id)
    {
        int count = 0;
        // A missing id starts from 0 because TryGetValue writes the default: a first kill stores 1
        // and also records the id as found.
        AllKillMonsterDic.TryGetValue(id, out count);
        AllKillMonsterDic[id] = count + 1;
        if (!AllFindMonsterList.Contains(id))
        {
            AllFindMonsterList.Add(id);
        }
    }

    /// <summary>
    /// 生产一个1级萌王
    /// </summary>
    public void Product(bool save, int id)
    {
        CharacterBase data = ConfigManager.Instance.FindData<CharacterData>().FindCharacter(id);
        if (data == null)
        {
            Debug.LogError(string.Format("萌王不存在: {0}", id));
            return;
        }
        Character character = new Character();
        character.Init(data);
        AllCharacterList.Add(character);
        if (save)
        {
            ArchiveManager.Instance.SaveGlobal();
        }
    }

    /// <summary>
    /// 离线收益: 时间(秒)乘以当前关卡每秒的萌币
    /// </summary>
    public void ComputeOfflineTime(ulong time)
    {
        // A level with no PlayerData row earns nothing offline.
        PlayerLevelBase levelBase = ConfigManager.Instance.FindData<PlayerData>().FindPlayerLevelBase(Level);
        if (levelBase == null)
        {
            return;
        }
        // Example: 600 seconds at a level paying 5 gold per second adds 3000 gold.
        AddGold(time * (ulong)levelBase.Gold);
    }

    /// <summary>
    /// 创建战场
    /// </summary>
    public void CreatAll()
    {
        BattleManager.Instance.CreatMonster();
    }
}

using System.Collections.Generic;

/// <summary>
/// 存档数据
/// </summary>
public class GlobalArchive
{
    public ulong Gold;

    public ulong Mojing;

    public int Level = 1;

    public int CurAtkLevel;

    public int CompositeCount;

    public List<int> AllUnLockSkin = new List<int>();

    public List<int> AllFindMonsterList = new List<int>();

    /// <summary>
    /// 怪物id到击杀数
    /// </summary>
    public Dictionary<string, int> AllKillMonsterDic = new Dictionary<string, int>();

    /// <summary>
    /// 萌王id, 与等级一一对应
    /// </summary>
    public List<int> CharacterIdList = new List<int>();

    public List<int> CharacterLevelList = new List<int>();

    /// <summary>
    /// 成就id到进度
    /// </summary>
    public Dictionary<string, decimal> ArchievePlanDic = new Dictionary<string, decimal>();

    /// <summary>
    /// 存档时间(Unix秒), 0为没有存档
    /// </summary>
    public long SaveTime;
}

/*
 * Indexes player level entries by their Level value. Init must run before FindPlayerLevelBase, and
 * that method returns null for a level that has no entry.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

/// <summary>
/// 人物属性
/// </summary>
[Serializable]
[ProtoContract]
public class PlayerData : ExcelBase
{
    //等级
    [ProtoMember(1)]
    [XmlElement("PlayerLevelList")]
    public List<PlayerLevelBase> PlayerLevelList
    {
        get;
        set;
    }

    [XmlIgnore]
    private Dictionary<int, PlayerLevelBase> m_AllLevelDic = new Dictionary<int, PlayerLevelBase>();
    public override void Init()
    {
        m_AllLevelDic.Clear();
        foreach (var item in PlayerLevelList)
        {
            // Each Level may appear only once, because Add throws ArgumentException on a repeated
            // key.
            m_AllLevelDic.Add(item.Level, item);
        }
    }

    public PlayerLevelBase FindPlayerLevelBase(int level)
    {
        PlayerLevelBase data = null;
        m_AllLevelDic.TryGetValue(level, out data);
        return data;
    }
}

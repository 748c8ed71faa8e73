/*
 * Holds the character and monster illustration tables. Init indexes only MonsterIlluList, keyed by
 * MonsterID, so FindMonsterIll covers monsters only. Character entries are reachable only through
 * CharacterIlluList. The index exists from construction, so lookups made before Init return null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

[Serializable]
[ProtoContract]
public class IlluData : ExcelBase
{
    [ProtoMember(1)]
    [XmlElement("CharacterIlluList")]
    public List<CharacterIlluBase> CharacterIlluList
    {
        get;
        set;
    }

    [ProtoMember(2)]
    [XmlElement("MonsterIlluList")]
    public List<MonsterIlluBase> MonsterIlluList
    {
        get;
        set;
    }

    /// <summary>
    /// This index is derived from MonsterIlluList and is left out of serialization, so Init must
    /// rebuild it after each load.
    /// </summary>
    [XmlIgnore]
    private Dictionary<int, MonsterIlluBase> m_AllMonsterDic = new Dictionary<int, MonsterIlluBase>();

    public override void Init()
    {
        // Clearing lets Init be called again without duplicate-key errors from entries added
        // earlier.
        m_AllMonsterDic.Clear();
        foreach (var item in MonsterIlluList)
        {
            // A repeated MonsterID makes Add throw ArgumentException, and a null MonsterIlluList
            // makes the loop throw.
            m_AllMonsterDic.Add(item.MonsterID, item);
        }
    }

    public MonsterIlluBase FindMonsterIll(int id)
    {
        MonsterIlluBase monsterData = null;
        // An id that is not in the table gives null.
        m_AllMonsterDic.TryGetValue(id, out monsterData);
        return monsterData;
    }
}

/// <summary>
/// 人物图鉴
/// </summary>
[Serializable]
[ProtoContract]
public class CharacterIlluBase
{
    [ProtoMember(1)]
    [XmlAttribute("ID")]
    public int Id
    {
        get;
        set;
    }

    [ProtoMember(2)]
    [XmlAttribute("Name")]
    public string Name
    {
        get;
        set;
    }

    [ProtoMember(3)]
    [XmlAttribute("Award")]
    public int Award
    {
        get;
        set;
    }

    [ProtoMember(4)]
    [XmlElement("IdList")]
    public List<int> IdList
    {
        get;
        set;
    }
}

/// <summary>
/// 怪物图鉴
/// </summary>
[Serializable]
[ProtoContract]
public class MonsterIlluBase
{

    [ProtoMember(1)]
    [XmlAttribute("MonsterID")]
    public int MonsterID
    {
        get;
        set;
    }

    [ProtoMember(2)]
    [XmlAttribute("MonsterType")]
    public MonsterEnum MonsterType
    {
        get;
        set;
    }

    [ProtoMember(3)]
    [XmlAttribute("Award")]
    public int Award
    {
        get;
        set;
    }
}

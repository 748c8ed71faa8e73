/*
 * Holds the monster table and indexes it by Id for FindMonster. The index is a public field, so
 * other code can read it directly. Init clears and refills the index, so anything added to it from
 * outside is lost on the next Init. Lookups made before Init return null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

/// <summary>
/// 怪物属性
/// </summary>
[Serializable]
[ProtoContract]
public class MonsterData : ExcelBase
{
    //怪物数据列表
    [ProtoMember(1)]
    [XmlElement("MonsterList")]
    public List<MonsterBase> MonsterList
    {
        get;
        set;
    }

    //怪物数据列表
    [XmlIgnore]
    public Dictionary<int, MonsterBase> m_AllMonster = new Dictionary<int, MonsterBase>();

    public override void Init()
    {
        m_AllMonster.Clear();
        foreach (var item in MonsterList)
        {
            // Monster Ids must be unique, because a repeated Id makes Add throw ArgumentException.
            m_AllMonster.Add(item.Id, item);
        }
    }


    /// <summary>
    /// 根据ID查找对应的怪物数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public MonsterBase FindMonster(int id)
    {
        MonsterBase data = null;
        // An id that is not present yields null.
        m_AllMonster.TryGetValue(id, out data);
        return data;
    }
}

/// <summary>
/// 怪物属性
/// </summary>
[Serializable]
[ProtoContract]
public class MonsterBase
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

    /// <summary>
    /// Hp is a decimal and Gold is a ulong, so very large values keep their exact precision rather
    /// than being rounded as a float would.
    /// </summary>
    [ProtoMember(3)]
    [XmlAttribute("Hp")]
    public decimal Hp
    {
        get;
        set;
    }

    [ProtoMember(4)]
    [XmlAttribute("Gold")]
    public ulong Gold
    {
        get;
        set;
    }

    [ProtoMember(5)]
    [XmlAttribute("OutLook")]
    public string OutLook
    {
        get;
        set;
    }
}

/*
 * Stores level definitions. Each level has a background and a list of waves, and each wave carries
 * an experience value, a Mojing amount and a list of monster ids. Init keys the levels by ID so
 * that FindLevel can return one directly. The dictionary exists from construction, so lookups made
 * before Init return null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

[Serializable]
[ProtoContract]
public class LevelData : ExcelBase
{
    //作战数据列表
    [ProtoMember(1)]
    [XmlElement("LevelList")]
    public List<LevelBase> LevelList
    {
        get;
        set;
    }

    [XmlIgnore]
    private Dictionary<int, LevelBase> m_AllLevelDic = new Dictionary<int, LevelBase>();
    public override void Init()
    {
        // Clearing first allows Init to be repeated after LevelList is reloaded.
        m_AllLevelDic.Clear();
        foreach (var item in LevelList)
        {
            // Level IDs must be unique, because Add throws ArgumentException on a repeated key. A
            // null LevelList also makes the loop throw.
            m_AllLevelDic.Add(item.ID, item);
        }
    }

    public LevelBase FindLevel(int id)
    {
        LevelBase data = null;
        // For an ID that is not present, FindLevel returns null.
        m_AllLevelDic.TryGetValue(id, out data);
        return data;
    }
}

//单场数据
[Serializable]
[ProtoContract]
public class LevelBase
{
    [ProtoMember(1)]
    [XmlAttribute("ID")]
    public int ID   //关卡ID
    {
        get;
        set;
    }

    [ProtoMember(2)]
    [XmlAttribute("Name")]
    public string Name   //关卡名称
    {
        get;
        set;
    }

    [ProtoMember(3)]
    [XmlAttribute("BGOutLook")]
    public string BGOutLook   //场景背景
    {
        get;
        set;
    }

    [ProtoMember(4)]
    [XmlElement("LevelContentList")]
    public List<LevelContent> LevelContentList   //单场内容
    {
        get;
        set;
    }

}

//单场内容
[Serializable]
[ProtoContract]
public class LevelContent
{
    [ProtoMember(1)]
    [XmlAttribute("Level")]
    public int Level  //场景第几波
    {
        get;
        set;
    }

    [ProtoMember(2)]
    [XmlAttribute("Exp")]
    public int Exp  //经验加成
    {
        get;
        set;
    }

    /// <summary>
    /// Mojing is an unsigned 64-bit value, so it cannot hold negative amounts.
    /// </summary>
    [ProtoMember(3)]
    [XmlAttribute("Mojing")]
    public ulong Mojing  //魔晶加成
    {
        get;
        set;
    }


    [ProtoMember(4)]
    [XmlElement("MonsterList")]
    public List<int> MonsterList  //怪物列表，可多个，也可一个也不加
    {
        get;
        set;
    }
}

/*
 * Holds the guide table and indexes it by Id. Each GuideStruct carries a Replace flag, a list of
 * window names and an ordered list of GuideEvent steps, and each step points at its targets
 * through GuideTargetData entries. Init builds the index from GuideList, and FindeGuideById reads
 * it. Because the dictionary is created with the object, a lookup made before Init returns null
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

/// <summary>
/// 引导属性
/// </summary>
[Serializable]
[ProtoContract]
public class GuideData : ExcelBase
{
    /// <summary>
    /// 引导列表
    /// </summary>
    [ProtoMember(1)]
    [XmlElement("GuideList")]
    public List<GuideStruct> GuideList
    {
        get;
        set;
    }

    /// <summary>
    /// This index is derived from GuideList and is not part of the serialized data, so Init has to
    /// rebuild it after every load.
    /// </summary>
    [XmlIgnore]
    private Dictionary<int, GuideStruct> AllGuideDic = new Dictionary<int, GuideStruct>();
    public override void Init()
    {
        // Clearing first lets Init run again after GuideList is reloaded without hitting duplicate
        // keys left over from the previous build.
        AllGuideDic.Clear();
        foreach (GuideStruct item in GuideList)
        {
            // Dictionary.Add throws ArgumentException when two guides share an Id, and a null
            // GuideList makes the foreach throw, so the data must supply a list with unique Ids.
            AllGuideDic.Add(item.Id, item);
        }
    }


    /// <summary>
    /// 根据ID查找对应的引导数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public GuideStruct FindeGuideById(int id)
    {
        GuideStruct data = null;
        // An unknown id leaves data at null, and the method returns that null.
        AllGuideDic.TryGetValue(id, out data);
        return data;
    }
}

/// <summary>
/// One guide. GuideEvents starts as an empty list, while NoWindowList has no initializer and stays
/// null unless deserialization or a caller sets it.
/// </summary>
[Serializable]
[ProtoContract]
public class GuideStruct
{
    /// <summary>
    /// ID
    /// </summary>
    [ProtoMember(1)]
    [XmlAttribute("ID")]
    public int Id
    {
        get;
        set;
    }

    /// <summary>
    /// 名称
    /// </summary>
    [ProtoMember(2)]
    [XmlAttribute("Name")]
    public string Name
    {
        get;
        set;
    }

    /// <summary>
    /// 是否替换
    /// </summary>
    [ProtoMember(3)]
    [XmlAttribute("Replace")]
    public bool Replace
    {
        get;
        set;
    }

    /// <summary>
    /// 无需打开的窗口(条件)
    /// </summary>
    [ProtoMember(4)]
    [XmlElement("NoWindowList")]
    public List<string> NoWindowList
    {
        get;
        set;
    }

    /// <summary>
    /// 引导事件列表
    /// </summary>
    [ProtoMember(5)]
    [XmlElement("GuideEvent")]
    public List<GuideEvent> GuideEvents = new List<GuideEvent>();
}

/// <summary>
/// One step of a guide, holding display flags, a hint Text and Sound, a hand style with an X/Y
/// offset, and a wait Time. GuideTargetList has no initializer, so it is null until it is
/// deserialized or assigned.
/// </summary>
[Serializable]
[ProtoContract]
public class GuideEvent
{
    /// <summary>
    /// 类型
    /// </summary>
    [ProtoMember(1)]
    [XmlAttribute("GuideType")]
    public GuideEnum GuideType
    {
        get;
        set;
    }

    /// <summary>
    /// 类型
    /// </summary>
    [ProtoMember(2)]
    [XmlAttribute("GuideTriType")]
    public GuideTriEnum GuideTriType
    {
        get;
        set;
    }

    /// <summary>
    /// 是否事件等待时间
    /// </summary>
    [ProtoMember(3)]
    [XmlAttribute("MeanTime")]
    public bool MeanTime
    {
        get;
        set;
    }

    /// <summary>
    /// 是否显示成黑白阴影
    /// </summary>
    [ProtoMember(4)]
    [XmlAttribute("Black")]
    public bool Black
    {
        get;
        set;
    }

    /// <summary>
    /// 提示文本
    /// </summary>
    [ProtoMember(5)]
    [XmlAttribute("Text")]
    public string Text
    {
        get;
        set;
    }

    /// <summary>
    /// 手样式
    /// </summary>
    [ProtoMember(6)]
    [XmlAttribute("HandType")]
    public HandEnum HandType
    {
        get;
        set;
    }

    /// <summary>
    /// 偏移X坐标
    /// </summary>
    [ProtoMember(7)]
    [XmlAttribute("PosX")]
    public float PosX
    {
        get;
        set;
    }

    /// <summary>
    /// 偏移Y坐标
    /// </summary>
    [ProtoMember(8)]
    [XmlAttribute("PosY")]
    public float PosY
    {
        get;
        set;
    }

    /// <summary>
    /// 是否模拟点击目标按钮
    /// </summary>
    [ProtoMember(9)]
    [XmlAttribute("Click")]
    public bool Click
    {
        get;
        set;
    }

    /// <summary>
    /// 是否反转指针
    /// </summary>
    [ProtoMember(10)]
    [XmlAttribute("Revert")]
    public bool Revert
    {
        get;
        set;
    }

    /// <summary>
    /// 是否隐藏背景模糊
    /// </summary>
    [ProtoMember(11)]
    [XmlAttribute("HideMask")]
    public bool HideMask
    {
        get;
        set;
    }

    /// <summary>
    /// 等待时间
    /// </summary>
    [ProtoMember(12)]
    [XmlAttribute("Time")]
    public float Time
    {
        get;
        set;
    }
    /// <summary>
    /// 声音
    /// </summary>
    [ProtoMember(13)]
    [XmlAttribute("Sound")]
    public string Sound
    {
        get;
        set;
    }
    /// <summary>
    /// 目标对象列表
    /// </summary>
    [ProtoMember(14)]
    [XmlElement("GuideTargetList")]
    public List<GuideTargetData> GuideTargetList
    {
        get;
        set;
    }
}

/// <summary>
/// Names one target of a guide step by Path, with an IsUI flag and an integer Index.
/// </summary>
[Serializable]
[ProtoContract]
public class GuideTargetData
{
    /// <summary>
    /// 路径
    /// </summary>
    [ProtoMember(1)]
    [XmlAttribute("Path")]
    public string Path
    {
        get;
        set;
    }

    /// <summary>
    /// 是否是UI
    /// </summary>
    [ProtoMember(2)]
    [XmlAttribute("IsUI")]
    public bool IsUI
    {
        get;
        set;
    }

    /// <summary>
    /// 索引
    /// </summary>
    [ProtoMember(3)]
    [XmlAttribute("Index")]
    public int Index
    {
        get;
        set;
    }
}

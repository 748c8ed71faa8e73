using System;
using System.Xml.Serialization;
using ProtoBuf;

/// <summary>
/// 战斗属性
/// </summary>
[Serializable]
[ProtoContract]
public class BattleCulData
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
    /// 描述
    /// </summary>
    [ProtoMember(3)]
    [XmlAttribute("Content")]
    public string Content
    {
        get;
        set;
    }

    /// <summary>
    /// 产生成本类型
    /// </summary>
    [ProtoMember(4)]
    [XmlAttribute("CostType")]
    public CostEnum CostType
    {
        get;
        set;
    }

    /// <summary>
    /// 加成值
    /// </summary>
    [ProtoMember(5)]
    [XmlAttribute("Value")]
    public float Value
    {
        get;
        set;
    }

    /// <summary>
    /// 升级花费的基础值
    /// </summary>
    [ProtoMember(6)]
    [XmlAttribute("BaseCost")]
    public int BaseCost
    {
        get;
        set;
    }


    /// <summary>
    /// 升级花费的递增值
    /// </summary>
    [ProtoMember(7)]
    [XmlAttribute("AddCost")]
    public int AddCost
    {
        get;
        set;
    }

    /// <summary>
    /// 升级次数
    /// </summary>
    [ProtoMember(8)]
    [XmlAttribute("UpCount")]
    public int UpCount
    {
        get;
        set;
    }

    /// <summary>
    /// 右边面板的描述
    /// </summary>
    [ProtoMember(9)]
    [XmlAttribute("Des")]
    public string Des
    {
        get;
        set;
    }

    /// <summary>
    /// 左边列表的描述
    /// </summary>
    [ProtoMember(10)]
    [XmlAttribute("FunContent")]
    public string FunContent
    {
        get;
        set;
    }

    /// <summary>
    /// 右边Icon的路径
    /// </summary>
    [ProtoMember(11)]
    [XmlAttribute("IconPath")]
    public string IconPath
    {
        get;
        set;
    }
}

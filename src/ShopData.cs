/*
 * Holds two shop lists, ShopList and PCShopList, loaded through protobuf or XML. AllShopList
 * returns ShopList itself, so Init indexes only those entries. PCShopList entries are therefore
 * not found by FindShopById. Each ShopBase carries a CD, a StartValue, four ShowCount and UpValue
 * pairs, a cost type and count, and an icon path.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

/// <summary>
/// 商店属性
/// </summary>
[Serializable]
[ProtoContract]
public class ShopData : ExcelBase
{

    /// <summary>
    /// Returns the same list object as ShopList rather than a copy, so changes made through either
    /// name are seen by both. XmlIgnore keeps the list from being written twice.
    /// </summary>
    [XmlIgnore]
    public List<ShopBase> AllShopList
    {
        get
        {
            return ShopList;
        }
    }

    [ProtoMember(1)]
    [XmlElement("ShopList")]
    public List<ShopBase>  ShopList
    {
        get;
        set;
    }

    [ProtoMember(2)]
    [XmlElement("PCShopList")]
    public List<ShopBase> PCShopList
    {
        get;
        set;
    }

    [XmlIgnore]
    private Dictionary<int, ShopBase> m_AllShopDic = new Dictionary<int, ShopBase>();
    public override void Init()
    {
        // Clearing first lets Init run again after the lists are reloaded.
        m_AllShopDic.Clear();
        foreach (var item in AllShopList)
        {
            // Shop Ids in ShopList must be unique, because Add throws ArgumentException on a
            // repeat. A null ShopList makes the loop throw.
            m_AllShopDic.Add(item.Id, item);
        }
    }


    /// <summary>
    /// 根据ID查找对应的玩法商店配置
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public ShopBase FindShopById(int id)
    {
        ShopBase data = null;
        // An id that is not in ShopList, including any id that only appears in PCShopList, returns
        // null.
        m_AllShopDic.TryGetValue(id, out data);
        return data;
    }
}

[Serializable]
[ProtoContract]
public class ShopBase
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
    [XmlAttribute("CD")]
    public int CD
    {
        get;
        set;
    }

    [ProtoMember(4)]
    [XmlAttribute("StartValue")]
    public int StartValue
    {
        get;
        set;
    }

    [ProtoMember(5)]
    [XmlAttribute("ShowCount1")]
    public int ShowCount1
    {
        get;
        set;
    }

    [ProtoMember(6)]
    [XmlAttribute("UpValue1")]
    public int UpValue1
    {
        get;
        set;
    }

    [ProtoMember(7)]
    [XmlAttribute("ShowCount2")]
    public int ShowCount2
    {
        get;
        set;
    }

    [ProtoMember(8)]
    [XmlAttribute("UpValue2")]
    public int UpValue2
    {
        get;
        set;
    }

    [ProtoMember(9)]
    [XmlAttribute("ShowCount3")]
    public int ShowCount3
    {
        get;
        set;
    }

    [ProtoMember(10)]
    [XmlAttribute("UpValue3")]
    public int UpValue3
    {
        get;
        set;
    }

    [ProtoMember(11)]
    [XmlAttribute("ShowCount4")]
    public int ShowCount4
    {
        get;
        set;
    }

    [ProtoMember(12)]
    [XmlAttribute("UpValue4")]
    public int UpValue4
    {
        get;
        set;
    }

    /// <summary>
    /// CostType is stored as a plain int, and CostCount as a float.
    /// </summary>
    [ProtoMember(13)]
    [XmlAttribute("CostType")]
    public int CostType
    {
        get;
        set;
    }

    [ProtoMember(14)]
    [XmlAttribute("CostCount")]
    public float CostCount
    {
        get;
        set;
    }

    [ProtoMember(15)]
    [XmlAttribute("IconPath")]
    public string IconPath
    {
        get;
        set;
    }
}

/*
 * Maps scene names to map settings. Init indexes MapSettingList by SceneName, and GetSetByName
 * then returns the matching MapBase, or null when no entry has that name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

/// <summary>
/// 地图数据
/// </summary>
[Serializable]
[ProtoContract]
public class MapData : ExcelBase
{
    //作战数据列表
    [ProtoMember(1)]
    [XmlElement("MapSettingList")]
    public List<MapBase> MapSettingList
    {
        get;
        set;
    }

    [XmlIgnore]
    private Dictionary<string, MapBase> m_AllMapDic = new Dictionary<string, MapBase>();
    public override void Init()
    {
        m_AllMapDic.Clear();
        int count = MapSettingList.Count;
        for (int i = 0; i < count; i++)
        {
            // A null SceneName makes Add throw ArgumentNullException, and a repeated name makes it
            // throw ArgumentException. Keys use the default ordinal comparison, so "Map1" and
            // "map1" are different entries.
            m_AllMapDic.Add(MapSettingList[i].SceneName, MapSettingList[i]);
        }
    }

    public MapBase GetSetByName(string name)
    {
        MapBase data = null;
        // Passing a null name throws ArgumentNullException instead of returning null.
        m_AllMapDic.TryGetValue(name, out data);
        return data;
    }
}

/// <summary>
/// 单个地图数据
/// </summary>
[Serializable]
[ProtoContract]
public class MapBase
{
    [ProtoMember(1)]
    [XmlAttribute("SceneName")]
    public string SceneName
    {
        get;
        set;
    }

    [ProtoMember(2)]
    [XmlAttribute("SceneFX")]
    public string SceneFX
    {
        get;
        set;
    }
}

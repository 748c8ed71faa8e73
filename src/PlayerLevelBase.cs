/*
 * Holds one record of Level, Exp, Gold, MagicMirror and MonsterProductPro values, readable by
 * protobuf-net through member numbers 1 to 5 and by XmlSerializer.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

[ProtoContract]
[System.Serializable]
public class PlayerLevelBase
{
    [ProtoMember(1)]
    [XmlAttribute("Level")]
    public int Level
    {
        get;
        set;
    }

    [ProtoMember(2)]
    [XmlAttribute("Exp")]
    public ulong Exp
    {
        get;
        set;
    }

    [ProtoMember(3)]
    [XmlAttribute("Gold")]
    public int Gold
    {
        get;
        set;
    }

    [ProtoMember(4)]
    [XmlAttribute("MagicMirror")]
    public int MagicMirror
    {
        get;
        set;
    }

    /// <summary>
    /// XmlElement on a list writes each float as its own repeated MonsterProductPro element.
    /// </summary>
    [ProtoMember(5)]
    [XmlElement("MonsterProductPro")]
    public List<float> MonsterProductPro
    {
        get;
        set;
    }
}

/*
 * Declares the elf table as a list of entries, each with an Id, a Name and an integer Prob,
 * serialized through protobuf or XML; ElfData defines no lookup index of its own.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

[Serializable]
[ProtoContract]
public class ElfData : ExcelBase
{
    /// <summary>
    /// The protobuf field number here is 2, and changing it would stop existing serialized data
    /// from filling this list.
    /// </summary>
    [ProtoMember(2)]
    [XmlElement("ElfList")]
    public List<ElfBase> ElfList
    {
        get;
        set;
    }
}

/// <summary>
/// 妖精属性
/// </summary>
[Serializable]
[ProtoContract]
public class ElfBase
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
    [XmlAttribute("Prob")]
    public int Prob
    {
        get;
        set;
    }
}

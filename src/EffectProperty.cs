/*
 * Holds a table of effect entries that can be read or written through protobuf or XML, and indexes
 * them by Id for lookup. Construction fills MagicPropertyList with 40 generated entries, and
 * deserialization can fill it too. Init must run after the list is filled, because
 * FindEffectPropByID reads the dictionary that Init builds, and that dictionary is null until
 * then.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

[Serializable]
[ProtoContract]
public class EffectData : ExcelBase
{       
    /// <summary>
    /// Built by Init and null before it, so a lookup made before Init throws
    /// NullReferenceException.
    /// </summary>
    private Dictionary<int, EffectProperty> m_EffectProDic = null;

    public override void Construction()
    {
        MagicPropertyList = new List<EffectProperty>();
        // Each pass derives the entry from i: for example, i = 0 gives Id 1 and OutLook "5000",
        // and i = 39 gives Id 40 and OutLook "5039".
        for (int i = 0; i < 40; i++)
        {
            EffectProperty property = new EffectProperty();
            property.Id = i + 1;
            property.SoundName = "";
            property.ParentTrs = "";
            property.OutLook = (5000 + i).ToString();
            MagicPropertyList.Add(property);
        }
    }

    [ProtoMember(1)]
    [XmlElement("EffectPropertyList")]
    public List<EffectProperty> MagicPropertyList
    {
        get;
        set;
    }

    public override void Init()
    {
        m_EffectProDic = new Dictionary<int, EffectProperty>();

        int count = MagicPropertyList.Count;
        for (int i = 0; i < count; i++)
        {
            var data = MagicPropertyList[i];
            // When two entries share an Id, the first one in list order is kept and the later ones
            // are skipped without error.
            if (!m_EffectProDic.ContainsKey(data.Id))
            {
                m_EffectProDic.Add(data.Id, data);
            }
        }
    }

    public EffectProperty FindEffectPropByID(int id)
    {
        EffectProperty eff = null;
        // For an unknown id, TryGetValue leaves eff at null, and that null is what the method
        // returns.
        m_EffectProDic.TryGetValue(id, out eff);
        return eff;
    }
}

[Serializable]
[ProtoContract]
public class EffectProperty
{
    [ProtoMember(1)]
    [XmlAttribute("ID")]
    public int Id
    {
        get;
        set;
    }

    [ProtoMember(2)]
    [XmlAttribute("Des")]
    public string Des
    {
        get;
        set;
    }

    [ProtoMember(3)]
    [XmlAttribute("OutLook")]
    public string OutLook
    {
        get;
        set;
    }

    [ProtoMember(4)]
    [XmlAttribute("Time")]
    public float Time
    {
        get;
        set;
    }

    [ProtoMember(5)]
    [XmlAttribute("TriTime")]
    public float TriTime
    {
        get;
        set;
    }

    [ProtoMember(6)]
    [XmlAttribute("EffectSoundName")]
    public string SoundName
    {
        get;
        set;
    }

    [ProtoMember(7)]
    [XmlAttribute("ZeroPos")]
    public bool ZeroPos
    {
        get;
        set;
    }

    [ProtoMember(8)]
    [XmlAttribute("ParentTrs")]
    public string ParentTrs
    {
        get;
        set;
    }
}

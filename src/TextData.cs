using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;
using UnityEngine;
/// <summary>
/// 文字
/// </summary>
[Serializable]
[ProtoContract]
public class TextData : ExcelBase
{
    /// <summary>
    ///  数据类型
    /// </summary>
    [ProtoMember(1)]
    [XmlElement("TextList")]
    public List<TextBase> TextList { get; set; }

    [XmlIgnore]
    public Dictionary<int, TextBase> m_TextDic = new Dictionary<int, TextBase>();
    [XmlIgnore]
    public Dictionary<uint, TextBase> m_TextCrcDic = new Dictionary<uint, TextBase>();
    /// <summary>
    /// 编辑器初始化
    /// </summary>
    public override void Init()
    {
        m_TextDic.Clear();
        m_TextCrcDic.Clear();
        foreach (var item in TextList)
        {
            // Add throws on a duplicate ID, so every row ID in the table must be unique.
            m_TextDic.Add(item.ID, item);
            if (Application.isPlaying)
            {
                // Outside play mode the stored Crc is kept as loaded; in play mode Crc rows get it
                // recomputed from the escaped content.
                if (item.ExtractType == ExtractLangueEnum.Crc)
                {
                    // The escaping order matters: ampersands are replaced first so the entities
                    // added afterwards are not escaped twice. Both line-ending forms map to the
                    // same entity, so the hash does not depend on them.
                    item.Crc = Crc32.GetCrc32(item.Content.Replace("&", "&amp;").Replace("\r\n", "&#xA;").Replace("\n", "&#xA;").Replace("<", "&lt;").Replace(">", "&gt;"));
                }
            }
            // Only Crc rows go into the CRC map; the other rows keep the default zero Crc.
            if (item.ExtractType == ExtractLangueEnum.Crc)
            {
                m_TextCrcDic.Add(item.Crc, item);
            }
        }
    }


    /// <summary>
    /// 根据id找到文字基础表
    /// </summary>
    public TextBase FindTextBaseById(int id)
    {
        TextBase result = null;
        m_TextDic.TryGetValue(id, out result);
        return result;
    }

    /// <summary>
    /// 根据crc找到文字基础表
    /// </summary>
    public TextBase FindTextBaseByCrc(uint crc)
    {
        TextBase result = null;
        m_TextCrcDic.TryGetValue(crc, out result);
        return result;
    }
}

/// <summary>
/// 文字基础类
/// </summary>
[Serializable]
[ProtoContract]
public class TextBase
{
    /// <summary>
    /// 对应id
    /// </summary>
    [ProtoMember(1)]
    [XmlAttribute("ID")]
    public int ID { get; set; }

    /// <summary>
    /// crc
    /// </summary>
    [ProtoMember(2)]
    [XmlAttribute("Crc")]
    public uint Crc { get; set; }

    /// <summary>
    /// 是否需要提取
    /// </summary>
    [ProtoMember(3)]
    [XmlAttribute("ExtractType")]
    public ExtractLangueEnum ExtractType { get; set; }

    /// <summary>
    /// 简体
    /// </summary>
    [ProtoMember(4)]
    [XmlAttribute("Content")]
    public string Content { get; set; }

    /// <summary>
    /// 繁体
    /// </summary>
    [ProtoMember(5)]
    [XmlAttribute("Traditional")]
    public string Traditional { get; set; }

    /// <summary>
    /// 英语
    /// </summary>
    [ProtoMember(6)]
    [XmlAttribute("English")]
    public string English { get; set; }
}

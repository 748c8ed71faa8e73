/*
 * Holds the talk table keyed by Id. Each TalkBase names a left and a right character resource and
 * carries a list of TalkContent lines, each with a speaker Name, an Index, text Content and a
 * Sound. Init fills the public m_AllTalkDic from TalkList, and FindTalkById reads it, returning
 * null for missing ids.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

/// <summary>
/// 话聊属性
/// </summary>
[Serializable]
[ProtoContract]
public class TalkData : ExcelBase
{
    //话聊数据列表
    [ProtoMember(1)]
    [XmlElement("TalkList")]
    public List<TalkBase> TalkList
    {
        get;
        set;
    }

    //话聊数据列表
    [XmlIgnore]
    public Dictionary<int, TalkBase> m_AllTalkDic = new Dictionary<int, TalkBase>();
    public override void Init()
    {
        // Clearing first allows Init to run again. Because the dictionary is public, this also
        // discards any entries that outside code added to it.
        m_AllTalkDic.Clear();
        foreach (var item in TalkList)
        {
            // Talk Ids must be unique, because a repeated Id makes Add throw ArgumentException. A
            // null TalkList makes the loop throw.
            m_AllTalkDic.Add(item.Id, item);
        }
    }


    /// <summary>
    /// 根据ID查找对应的话聊数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public TalkBase FindTalkById(int id)
    {
        TalkBase data = null;
        // A missing id leaves data at null, and the method returns that null.
        m_AllTalkDic.TryGetValue(id, out data);
        return data;
    }
}

/// <summary>
/// 话聊属性
/// </summary>
[Serializable]
[ProtoContract]
public class TalkBase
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
    /// 左人物资源
    /// </summary>
    [ProtoMember(2)]
    [XmlAttribute("LeftOutLook")]
    public string LeftOutLook
    {
        get;
        set;
    }

    /// <summary>
    /// 右人物资源
    /// </summary>
    [ProtoMember(3)]
    [XmlAttribute("RightOutLook")]
    public string RightOutLook
    {
        get;
        set;
    }

    /// <summary>
    /// This list has no initializer, so it stays null unless deserialization or a caller sets it.
    /// </summary>
    [ProtoMember(4)]
    [XmlElement("TalkContentList")]
    public List<TalkContent> TalkContentList
    {
        get;
        set;
    }
}

[Serializable]
[ProtoContract]
public class TalkContent
{
    /// <summary>
    /// 消息是属于谁的
    /// </summary>
    [ProtoMember(1)]
    [XmlAttribute("Name")]
    public string Name
    {
        get;
        set;
    }

    /// <summary>
    /// 序号
    /// </summary>
    [ProtoMember(2)]
    [XmlAttribute("Index")]
    public int Index
    {
        // Index is stored separately from the entry's position in TalkContentList, so the two can
        // differ.
        get;
        set;
    }

    /// <summary>
    /// 文本内容
    /// </summary>
    [ProtoMember(3)]
    [XmlAttribute("Content")]
    public string Content
    {
        get;
        set;
    }

    /// <summary>
    /// 声音
    /// </summary>
    [ProtoMember(4)]
    [XmlAttribute("Sound")]
    public string Sound
    {
        get;
        set;
    }
}

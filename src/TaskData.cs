/*
 * Holds the task table rows and indexes them by TaskType for lookup. Init clears and rebuilds the
 * index from TaskList, so it must run after the list is loaded and before FindTaskList is used.
 * Rows of one type keep their list order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;

/// 任务
[Serializable]
[ProtoContract]
public class TaskData : ExcelBase
{
    /// <summary>
    ///  数据类型
    /// </summary>
    [ProtoMember(1)]
    [XmlElement("TaskList")]
    public List<TaskBase> TaskList { get; set; }

    /// <summary>
    /// XmlIgnore keeps the index out of XML, and it has no ProtoMember, so it stays empty after
    /// loading until Init fills it.
    /// </summary>
    [XmlIgnore]
    public Dictionary<TaskType, List<TaskBase>> m_AllTaskDic = new Dictionary<TaskType, List<TaskBase>>();

    /// <summary>
    /// ​初始化所有数据
    /// </summary>
    public override void Init()
    {
        m_AllTaskDic.Clear();
        foreach (var item in TaskList)
        {
            if (m_AllTaskDic.ContainsKey(item.Type))
            {
                m_AllTaskDic[item.Type].Add(item);
            }
            else
            {
                List<TaskBase> bases = new List<TaskBase>();
                bases.Add(item);
                m_AllTaskDic.Add(item.Type, bases);
            }
        }
    }
    /// <summary>
    /// 获取任务因列表
    /// </summary>
    public List<TaskBase> FindTaskList(TaskType taskType)
    {
        // Returns null, not an empty list, for a type that has no rows.
        List<TaskBase> result = null;

        m_AllTaskDic.TryGetValue(taskType, out result);

        return result;
    }
}


/// 任务
[Serializable]
[ProtoContract]
public class TaskBase
{
    /// 类型
    [ProtoMember(1)]
    [XmlAttribute("Type")]
    public TaskType Type { get; set; }

    /// 参数
    [ProtoMember(2)]
    [XmlAttribute("ParamID")]
    public int ParamID { get; set; }

    /// 参数
    [ProtoMember(3)]
    [XmlAttribute("ParamID2")]
    public int ParamID2 { get; set; }

    /// 值
    [ProtoMember(4)]
    [XmlAttribute("Value")]
    public int Value { get; set; }
}

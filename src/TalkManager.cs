/*
 * Prints a dialogue from TalkData line by line as name and content, and logs an error for an
 * unknown id.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 剧情对话
/// </summary>
public class TalkManager : Singleton<TalkManager>
{
    /// <summary>
    /// 按序号显示对话
    /// </summary>
    public void StartStory(int id)
    {
        TalkBase talk = ConfigManager.Instance.FindData<TalkData>().FindTalkById(id);
        if (talk == null)
        {
            Debug.LogError(string.Format("对话不存在: {0}", id));
            return;
        }
        // Sorts a copy so the config list keeps its order; lines print by ascending Index, so
        // indices 3, 1, 2 print as 1, 2, 3.
        List<TalkContent> contents = new List<TalkContent>(talk.TalkContentList);
        contents.Sort((a, b) => a.Index.CompareTo(b.Index));
        foreach (TalkContent content in contents)
        {
            Debug.Log(string.Format("{0}: {1}", content.Name, content.Content));
        }
    }
}

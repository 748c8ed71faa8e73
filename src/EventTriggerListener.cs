/*
 * EventTrigger with three untyped slots for values attached to a UI listener.
 */
using UnityEngine.EventSystems;

/// <summary>
/// 带参数的UI事件监听
/// </summary>
public class EventTriggerListener : EventTrigger
{
    public object m_Param1;

    public object m_Param2;

    public object m_Param3;
}

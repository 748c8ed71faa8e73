/*
 * Attaches an EventTriggerListener to a GameObject, reusing one already present, and stores up to
 * three caller values on it. A later call on the same object overwrites all three, including with
 * nulls.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class EventTriggerManager : Singleton<EventTriggerManager>
{
    public static EventTriggerListener RegisterEvent(GameObject go, object param1 = null, object param2 = null, object param3 = null)
    {
        EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
        if (listener == null)
        {
            listener = go.AddComponent<EventTriggerListener>();
        }
        listener.m_Param1 = param1;
        listener.m_Param2 = param2;
        listener.m_Param3 = param3;
        return listener;
    }
}

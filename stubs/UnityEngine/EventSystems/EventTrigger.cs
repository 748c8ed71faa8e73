// Stand-in for the Unity engine's UnityEngine.EventSystems.EventTrigger (the engine is not rebuilt here):
// a component that UI events would be sent to.
namespace UnityEngine.EventSystems
{
    /// <summary>
    /// UI事件接收组件
    /// </summary>
    public class EventTrigger : MonoBehaviour
    {
    }
}

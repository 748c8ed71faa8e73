// Stand-in for the Unity engine's namespace UnityEngine.UI (the engine is not rebuilt here): src/ imports it
// and calls nothing in it.
namespace UnityEngine.UI
{
}

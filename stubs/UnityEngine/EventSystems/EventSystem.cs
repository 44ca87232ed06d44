// Stand-in for the Unity engine's EventSystem, not the engine: empty, since no script here calls it.
namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
    }
}

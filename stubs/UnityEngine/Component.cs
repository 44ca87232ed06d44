// Stand-in for the Unity engine's Component, not the engine: only what this project calls.
namespace UnityEngine
{
    public class Component : Object
    {
    }
}

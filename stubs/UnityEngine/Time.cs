// Stand-in for the Unity engine's Time, not the engine: only what this project calls.
namespace UnityEngine
{
    public class Time
    {
        public static float timeScale = 1f;
    }
}

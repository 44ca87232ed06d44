// Stand-in for the Unity engine's Transform, not the engine: a pose with no hierarchy.
namespace UnityEngine
{
    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
    }
}

// Stand-in for the Unity engine's Object, not the engine: only what this project calls.
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static implicit operator bool(Object exists)
        {
            return exists != null;
        }

        // The stand-in holds one scene and never unloads it, so there is nothing to keep.
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return GameObject.scene.Where(go => go.activeSelf).SelectMany(go => go.components).OfType<T>().FirstOrDefault();
        }
    }
}

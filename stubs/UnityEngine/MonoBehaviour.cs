// Stand-in for the Unity engine's MonoBehaviour, not the engine: only what this project calls.
using System;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        // Unity counts an Invoke's delay in scaled time, so a slower time scale makes it longer.
        public void Invoke(string methodName, float time)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Task.Delay(TimeSpan.FromSeconds(time / Time.timeScale)).ContinueWith(delay => method.Invoke(this, null));
        }
    }
}

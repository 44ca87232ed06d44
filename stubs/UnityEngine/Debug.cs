// Stand-in for the Unity engine's Debug, not the engine: the log goes to standard output.
namespace UnityEngine
{
    public class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}

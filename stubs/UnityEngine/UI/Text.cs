// Stand-in for the Unity engine's UI Text, not the engine: it keeps the text and draws nothing.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

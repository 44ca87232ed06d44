// Stand-in for the Unity engine's AudioSource, not the engine: there is no sound device, so Play
// only marks the source playing.
namespace UnityEngine
{
    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }
}

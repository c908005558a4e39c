// Stand-in for Unity's AudioSource: there is no sound device here, so it only holds the clip.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play()
        {
        }

        public void Stop()
        {
        }
    }
}

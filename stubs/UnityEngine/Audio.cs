// Stand-in for the Unity engine's audio: a clip is a named sound, a source plays one clip at a
// volume; nothing is heard.
namespace UnityEngine
{
    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}

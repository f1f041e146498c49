// Stand-in for the Unity engine: AudioClip, AudioSource and AudioListener (no sound is played; the
// state is kept).
namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = clip != null;
    }

    public static class AudioListener
    {
        public static bool pause { get; set; }
    }
}

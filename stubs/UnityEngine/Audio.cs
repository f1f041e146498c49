// Stand-in for the Unity engine: AudioClip, AudioSource and AudioListener (no sound is played; the
// state is kept).
namespace UnityEngine
{
    public class AudioClip : Object
    {
        /// <summary>A clip with no samples kept (nothing is played).</summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name };
    }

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

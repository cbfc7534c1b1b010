// Stand-in for the Unity engine: audio clips, sources and the listener's pause (no sound is made).
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        int m_Samples;
        int m_Frequency;

        public float length => m_Frequency > 0 ? m_Samples / (float)m_Frequency : 0f;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, m_Samples = lengthSamples, m_Frequency = frequency };
        }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause { get; set; }
    }

    public class AudioSource : Behaviour
    {
        bool m_Playing;
        float m_Played;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public float spatialBlend { get; set; }
        public bool ignoreListenerPause { get; set; }

        public bool isPlaying => m_Playing && !Paused;

        bool Paused => AudioListener.pause && !ignoreListenerPause;

        public void Play()
        {
            m_Playing = clip;
            m_Played = 0f;
        }

        public void Stop() => m_Playing = false;

        // Sound plays in real time; a clip that does not loop stops at its end.
        void Update()
        {
            if (!m_Playing || Paused)
                return;
            m_Played += Time.unscaledDeltaTime;
            if (!loop && m_Played >= clip.length)
                m_Playing = false;
        }
    }
}

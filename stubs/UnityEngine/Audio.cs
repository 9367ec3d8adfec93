// Stand-in for Unity's audio: clips with a length, sources that play for that long (scaled by nothing), the global listener.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; set; } = 1f;
        public AudioClip() { }
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }

    public class AudioSource : Behaviour
    {
        AudioClip _clip;
        float baslangic = -1f;
        bool duraklatildi;
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public AudioClip clip { get { return _clip; } set { _clip = value; } }
        public int playCount { get; private set; }

        public bool isPlaying
        {
            get
            {
                if (_clip == null || baslangic < 0 || duraklatildi) return false;
                return loop || Time.unscaledTime - baslangic < _clip.length / System.Math.Max(0.01f, System.Math.Abs(pitch));
            }
        }
        public void Play() { baslangic = Time.unscaledTime; duraklatildi = false; playCount++; if (_clip != null) EngineHost.PlayedSounds.Add(_clip.name); }
        public void Stop() { baslangic = -1f; duraklatildi = false; }
        public void Pause() { duraklatildi = true; }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        /// <summary>
        /// This is only stored: sources keep their clock running and isPlaying ends as usual, where
        /// in Unity setting pause halts playback of the sources.
        /// </summary>
        public static bool pause { get; set; }
    }
}

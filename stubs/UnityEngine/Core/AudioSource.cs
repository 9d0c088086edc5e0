// Stand-in for Unity's UnityEngine.AudioSource, a device: it plays nothing, and keeps what it was told (own code).
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public bool loop { get; set; }

        public bool playOnAwake { get; set; } = true;

        public float pitch { get; set; } = 1f;

        public float volume { get; set; } = 1f;

        // Playing from Play until Stop.
        public bool isPlaying { get; private set; }

        // The clips given to PlayOneShot, for the host to read.
        internal int oneShots;

        internal AudioClip lastOneShot;

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;

        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            oneShots++;
            lastOneShot = clip;
        }

        void OnEnable()
        {
            if (playOnAwake && clip != null)
            {
                Play();
            }
        }

        void OnDisable() => Stop();
    }
}

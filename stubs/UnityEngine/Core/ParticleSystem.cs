// Stand-in for Unity's UnityEngine.ParticleSystem: an effect that plays nothing, and keeps whether it plays (own code).
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        // How many times Play was called, for the host to read.
        internal int plays;

        public void Play()
        {
            isPlaying = true;
            plays++;
        }

        public void Stop() => isPlaying = false;

        public void Clear()
        {
        }
    }
}

// Stand-in for MoreMountains Tools' MoreMountains.Tools.MMSoundManager.
using System.Collections.Generic;
using UnityEngine;

namespace MoreMountains.Tools
{
    /// <summary>
    /// Keeps a volume for each sound track; a track never set plays at full volume.
    /// </summary>
    public class MMSoundManager : MonoBehaviour
    {
        public enum MMSoundManagerTracks { Sfx, Music }

        private readonly Dictionary<MMSoundManagerTracks, float> _trackVolumes = new Dictionary<MMSoundManagerTracks, float>();

        public virtual void SetTrackVolume(MMSoundManagerTracks track, float volume)
        {
            _trackVolumes[track] = volume;
        }

        public virtual float GetTrackVolume(MMSoundManagerTracks track)
        {
            return _trackVolumes.TryGetValue(track, out float volume) ? volume : 1f;
        }
    }
}

/*
 * Sets the sound manager's Sfx or Music track volume from the slider value whenever AdjustVolume
 * is called.
 */
using UnityEngine;
using UnityEngine.UI;
using MoreMountains.Tools;

public class VolumeControl : MonoBehaviour {
    [Header("Components")]
    public Slider volumeSlider;
    public ControlTarget controlTarget;
    public MMSoundManager soundManager;

    public enum ControlTarget {
        Sfx,
        Music,
    }

    private void Awake()
    {
        // Keeps this object alive across scene loads.
        DontDestroyOnLoad(gameObject);
    }

    public void AdjustVolume() {
        // Does nothing until both the slider and the sound manager are assigned.
        if (soundManager == null || volumeSlider == null) {
        return;
    }

    // The slider value is passed through unchanged, with no rescaling.
    float newVolume = volumeSlider.value;

    switch (controlTarget) {
        case ControlTarget.Sfx:
            soundManager.SetTrackVolume(MMSoundManager.MMSoundManagerTracks.Sfx, newVolume);
            break;
        case ControlTarget.Music:
            soundManager.SetTrackVolume(MMSoundManager.MMSoundManagerTracks.Music, newVolume);
            break;
        }
    }
}

/*
 * Toggles the active state of every lens object each time Observe is called, and plays an optional
 * sound through an AudioSource.
 */
using UnityEngine;
using UnityEngine.Events;
using Random = UnityEngine.Random;

using MoreMountains.TopDownEngine;

public class Telescope : MonoBehaviour {
    public GameObject[] Lenses;
    public AudioClip ObservationSound;
    private AudioSource audioSource;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        // Start adds an AudioSource when none exists, so Observe can play the clip.
        if (audioSource == null)
            audioSource = gameObject.AddComponent<AudioSource>();
    }

    public void Observe() {
        foreach(GameObject lens in Lenses) {
            if(lens.activeSelf) {
                lens.SetActive(false);
            } else {
                lens.SetActive(true);
            }
        }

        if(ObservationSound != null)
        {
            audioSource.PlayOneShot(ObservationSound);
        }
    }
}

/*
 * Shows a hint object for a few seconds, choosing the gamepad version if a gamepad is connected
 * when triggered and the mouse version otherwise. Triggers within five seconds of the last
 * accepted one are ignored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;
using TMPro;

public class InputBasedPlacer : MonoBehaviour
{
    public GameObject objectToPlaceMouse;
    public GameObject objectToPlaceGamepad;
    private GameObject currentObjectToPlace;

    private float lastTriggerTime;
    private float defaultDuration = 2f;

    void Start()
    {
        // Backdating by five seconds lets the first TriggerShow pass the cooldown at once.
        lastTriggerTime = Time.time - 5f;
        UpdateActiveObject();
    }

    private void UpdateActiveObject()
    {
        bool isGamepad = Gamepad.current != null;
        currentObjectToPlace = isGamepad ? objectToPlaceGamepad : objectToPlaceMouse;
    }

    public IEnumerator Show(float duration = -1f)
    {
        currentObjectToPlace.SetActive(true);

        // A zero or negative duration, including the default of -1, falls back to two seconds.
        if (duration <= 0)
        {
            duration = defaultDuration;
        }
        yield return new WaitForSeconds(duration);

        currentObjectToPlace.SetActive(false);

    }
    public void TriggerShow(float duration = -1f)
    {
        float now = Time.time;
        if (now - lastTriggerTime >= 5f)
        {
            lastTriggerTime = now;
            // Re-checks for a gamepad on every accepted trigger, so plugging one in changes the
            // next hint shown.
            UpdateActiveObject();
            StartCoroutine(Show(duration));
        }
    }
}

/*
 * Watches another object's active state and fires onObjectEnabled or onObjectDisabled when that
 * state changes, polling every frame in Update. OnEnable also fires the event for the current
 * state and records it, so each time this component is enabled, it reports the state at once.
 */
using UnityEngine;
using UnityEngine.Events;

public class WindDoorChecker : MonoBehaviour
{
    [SerializeField] private GameObject targetObject;
    [SerializeField] private UnityEvent onObjectEnabled;
    [SerializeField] private UnityEvent onObjectDisabled;
    private bool previousState;

    private void Start()
    {
        if (targetObject == null)
        {
            Debug.LogError("Target object is not assigned.");
            return;
        }

        // Start records the state without firing, because OnEnable runs before Start and has
        // already fired for it.
        previousState = targetObject.activeSelf;
    }

    private void Update()
    {
        if (targetObject == null) return;

        var currentState = targetObject.activeSelf;
        // A change between frames fires once, and a toggle that undoes itself within one frame is
        // never seen.
        if (currentState != previousState)
        {
            if (currentState)
            {
                onObjectEnabled.Invoke();
            }
            else
            {
                onObjectDisabled.Invoke();
            }

            // Updating previousState stops the same change from firing again on the next frame.
            previousState = currentState;
        }
    }

    private void OnEnable()
    {
        if (targetObject == null) return;

        var currentState = targetObject.activeSelf;
        if (currentState)
        {
            onObjectEnabled.Invoke();
        }
        else
        {
            onObjectDisabled.Invoke();
        }

        previousState = currentState;
    }
}

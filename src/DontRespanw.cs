/*
 * Invokes onAllObjectsInactive once when every object in objectsToCheck has become inactive. To
 * fire again, at least one object must be active and more than cooldownTime seconds must have
 * passed since the last invoke.
 */
using UnityEngine;
using UnityEngine.Events;

public class DontRespanw : MonoBehaviour
{
    [SerializeField] private GameObject[] objectsToCheck;
    public UnityEvent onAllObjectsInactive;
    [SerializeField] private float cooldownTime = 5f; // 冷却时间，可根据需要调整
    private bool hasTriggered = false;
    private float lastTriggerTime;

    void Update()
    {
        bool allInactive = true;

        // With an empty array, allInactive stays true, so the event fires on the first frame.
        foreach (GameObject obj in objectsToCheck)
        {
            if (obj.activeSelf)
            {
                allInactive = false;
                break;
            }
        }

        if (allInactive && !hasTriggered)
        {
            onAllObjectsInactive.Invoke();
            hasTriggered = true;
            lastTriggerTime = Time.time;
        }
        else if (!allInactive && hasTriggered && (Time.time - lastTriggerTime > cooldownTime))
        {
            hasTriggered = false;
        }
    }
}

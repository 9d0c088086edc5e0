/*
 * Kills listed targets that stay inside this trigger for contactTime seconds, using the
 * TopDownEngine Health component after a further delayTime. Contact time builds per target only
 * while that target is not being killed and no cooldown is running. Reaching the threshold starts
 * DelayedKill and a short cooldown, and the cooldown starts again when the kill ends. onKill is
 * raised with the target just before Health.Kill.
 */
using UnityEngine;
using UnityEngine.Events;
using MoreMountains.TopDownEngine;
using System.Collections;
using System.Collections.Generic;

public class KillScript : MonoBehaviour
{
    [System.Serializable]
    public class KillEvent : UnityEvent<GameObject> { }

    public List<GameObject> targets = new List<GameObject>();
    public float contactTime;
    public float delayTime = 1f;
    public float cooldownTime = 0.2f;
    public KillEvent onKill;

    private bool isOnCooldown = false;
    private bool isKillingInProgress = false;
    private Dictionary<GameObject, bool> isKilling = new Dictionary<GameObject, bool>();
    private Dictionary<GameObject, float> contactTimes = new Dictionary<GameObject, float>();

    void OnTriggerStay2D(Collider2D other)
    {
        if (targets.Contains(other.gameObject))
        {
            // The first contact registers the target in both dictionaries, so the lookups below
            // always find it.
            if (!isKilling.ContainsKey(other.gameObject))
            {
                isKilling.Add(other.gameObject, false);
                contactTimes.Add(other.gameObject, 0f);
            }

            if (!isKilling[other.gameObject] && !isOnCooldown)
            {
                // Time.deltaTime here is the physics step, added once per stay callback. Example:
                // with contactTime 0.5 and 0.02 s steps, the kill starts on the 25th step.
                contactTimes[other.gameObject] += Time.deltaTime;

                // A contactTime of zero starts the kill on the first stay callback.
                if (contactTime == 0 || contactTimes[other.gameObject] >= contactTime)
                {
                    StartCoroutine(DelayedKill(other.gameObject));
                    StartCoroutine(Cooldown());
                }
            }
        }
    }

    IEnumerator DelayedKill(GameObject target)
    {
        isKillingInProgress = true;
        isKilling[target] = true;

        yield return new WaitForSeconds(delayTime);

        Health health = target.GetComponent<Health>();
        // The event and the kill are skipped if the target has no Health or is already dead. The
        // state below is reset in either case.
        if (health != null && health.CurrentHealth > 0)
        {
            onKill.Invoke(target);
            health.Kill(false);
        }

        isKilling[target] = false;
        isKillingInProgress = false;
        // Clearing the contact time means the target must stay the full contactTime again before
        // the next kill.
        contactTimes[target] = 0f;
        StartCoroutine(Cooldown());
    }

    IEnumerator Cooldown()
    {
        isOnCooldown = true;
        yield return new WaitForSeconds(cooldownTime);
        isOnCooldown = false;
    }
}

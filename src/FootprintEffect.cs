/*
 * After delay seconds, repeatedly scales the object from initialSize to maxSize, then to minSize,
 * then pauses for changeCooldown. Each size is a multiplier on the local scale the object had at
 * Start.
 */
using System.Collections;
using UnityEngine;

public class FootprintEffect : MonoBehaviour
{
    public float initialSize;
    public float minSize;
    public float maxSize;
    public float changePeriod;
    public float changeCooldown;
    public float delay;

    private Vector3 initialScale;

    void Start()
    {
        initialScale = transform.localScale;
        StartCoroutine(FootprintRoutine());
    }

    IEnumerator FootprintRoutine()
    {
        yield return new WaitForSeconds(delay);

        while (true)
        {
            // Each cycle starts from initialSize, so when minSize differs from initialSize the
            // scale jumps at the start of the next cycle.
            yield return ChangeSize(initialSize * initialScale, maxSize * initialScale, changePeriod);
            yield return ChangeSize(maxSize * initialScale, minSize * initialScale, changePeriod);
            yield return new WaitForSeconds(changeCooldown);
        }
    }

    IEnumerator ChangeSize(Vector3 from, Vector3 to, float duration)
    {
        float elapsed = 0f;
        while (elapsed < duration)
        {
            // elapsed / duration runs from 0 up to just under 1, and the assignment after the loop
            // sets the exact end value. With a duration of 0 or less the loop is skipped and the
            // scale goes straight to the end value.
            transform.localScale = Vector3.Lerp(from, to, elapsed / duration);
            elapsed += Time.deltaTime;
            yield return null;
        }
        transform.localScale = to;
    }
}

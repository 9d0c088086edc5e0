/*
 * Grows the object's uniform scale from minSize to maxSize over inflateTime seconds. It then holds
 * at maxSize because Lerp clamps its fraction to 1.
 */
using UnityEngine;

public class InflateBalloon : MonoBehaviour
{
    public float minSize;
    public float maxSize;
    public float inflateTime;
    private float timer;

    void Start()
    {
        transform.localScale = new Vector3(minSize, minSize, minSize);
    }

    void Update()
    {
        timer += Time.deltaTime / inflateTime;
        float scale = Mathf.Lerp(minSize, maxSize, timer);
        transform.localScale = new Vector3(scale, scale, scale);
    }
}

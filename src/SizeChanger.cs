/*
 * Pulses this object's uniform scale between minSize and maxSize along a sine wave, one cycle
 * every duration seconds, starting from the midpoint.
 */
using UnityEngine;

public class SizeChanger : MonoBehaviour
{
    public float minSize = 0.7f;
    public float maxSize = 1.0f;
    public float duration = 2.0f; // 一个周期的时间

    private float startTime;

    void Start()
    {
        startTime = Time.time;
    }

    void Update()
    {
        float t = (Time.time - startTime) / duration;
        float scale = minSize + (maxSize - minSize) * (1.0f + Mathf.Sin(t * 2 * Mathf.PI)) / 2;

        transform.localScale = new Vector3(scale, scale, scale);
    }
}

/*
 * Each frame, finds an object with targetTag and invokes onDetect when it lies within distance.
 * The event fires only if no collider on obstacleLayers crosses the straight line to the target.
 * It fires on every frame these conditions hold, not just once.
 */
using UnityEngine;
using UnityEngine.Events;

public class DetectionAI : MonoBehaviour
{
    public string targetTag; // 目标标签
    public float distance; // 检测距离
    public LayerMask obstacleLayers; // 障碍层
    public UnityEvent onDetect; // 当检测到目标时触发
    
    private void Update()
    {
        GameObject target = GameObject.FindGameObjectWithTag(targetTag);
        if (target == null)
        {
            return;
        }

        if (Vector2.Distance(transform.position, target.transform.position) <= distance)
        {
            if (!Physics2D.Linecast(transform.position, target.transform.position, obstacleLayers))
            {
                onDetect.Invoke();
            }
        }
    }
}

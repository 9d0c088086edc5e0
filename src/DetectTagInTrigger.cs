/*
 * Raises a UnityEvent when a 2D collider carrying targetTag enters this object's trigger. Only
 * entry fires it; staying inside or leaving does not.
 */
using UnityEngine;
using UnityEngine.Events;

public class DetectTagInTrigger : MonoBehaviour
{
    [SerializeField] private string targetTag; // 目标标签名
    [SerializeField] private UnityEvent onTargetDetected; // 检测到目标时的事件

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag(targetTag))
        {
            onTargetDetected.Invoke(); // 调用检测到目标时的事件
        }
    }
}

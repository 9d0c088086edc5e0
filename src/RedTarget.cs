/*
 * Each frame, moves this object onto targetObject and shows its sprite only while that target is
 * active in the hierarchy; with no target, nothing changes.
 */
using UnityEngine;

public class RedTarget : MonoBehaviour
{
    public Transform targetObject; // 要显示在该物体处的对象
    public SpriteRenderer spriteRenderer; // 2D物体的SpriteRenderer

    void Update()
    {
        if (targetObject != null)
        {
            // 将2D物体移动到目标物体的位置
            transform.position = targetObject.position;

            // 根据目标物体的激活状态设置SpriteRenderer的显示状态
            spriteRenderer.enabled = targetObject.gameObject.activeInHierarchy;
        }
    }
}

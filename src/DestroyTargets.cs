/*
 * Destroys every active GameObject carrying targetTag. This happens when Destroy is called
 * directly, or when the destroyTargets flag is set, for example from the Inspector; Update checks
 * the flag each frame.
 */
using UnityEngine;

public class DestroyTargets : MonoBehaviour
{
    [Header("摧毁目标设置")]
    [Tooltip("指定要摧毁的目标标签")]
    public string targetTag = "DestroyTarget";
    
    [Tooltip("触发此方法将摧毁所有带有指定标签的对象")]
    public bool destroyTargets = false;
    
    /// <summary>
    /// The one-argument call inside resolves to Unity's Object.Destroy, not to this parameterless
    /// method.
    /// </summary>
    public void Destroy()
    {
        // 找到所有带有指定标签的游戏对象
        GameObject[] targets = GameObject.FindGameObjectsWithTag(targetTag);
        int destroyedCount = 0;
        
        foreach (GameObject target in targets)
        {
            // 摧毁目标
            Destroy(target);
            // Counts objects queued for destruction; Unity removes them at the end of the frame.
            destroyedCount++;
        }
        
        // 输出摧毁结果
        Debug.Log($"已摧毁 {destroyedCount} 个带有标签 '{targetTag}' 的目标");
    }

    void Update()
    {
        // 如果 destroyTargets 为 true，则执行摧毁操作
        if (destroyTargets)
        {
            Destroy();
            // Clearing the flag makes each setting of it destroy the targets only once.
            destroyTargets = false; // 执行完毕后立即将 destroyTargets 置为 false
        }
    }
}

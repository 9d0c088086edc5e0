/*
 * Keeps every object in objects active. A coroutine started in Start scans the array each frame,
 * and for each inactive object it waits one second, reactivates it and re-enables its
 * BoxCollider2D if it has one.
 */
using System.Collections;
using UnityEngine;

public class Respawn : MonoBehaviour
{
    public GameObject[] objects; // 复活的物体 和 显示的物体

    void Start()
    {
        StartCoroutine(CheckObjects());
    }

    IEnumerator CheckObjects()
    {
        while (true) // 无限循环，持续检查物体激活状态
        {
            foreach (GameObject obj in objects)
            {
                if (!obj.activeInHierarchy)
                {
                    // The wait is inside the loop, so several inactive objects come back one
                    // second apart in array order before the scan moves on.
                    yield return new WaitForSeconds(1f); // 稍微延时，避免连续的激活导致的闪烁

                    obj.SetActive(true); // 激活当前物体

                    BoxCollider2D collider = obj.GetComponent<BoxCollider2D>(); // 获取当前物体的BoxCollider2D组件
                    if (collider != null)
                    {
                        collider.enabled = true; // 如果当前物体上有BoxCollider2D组件，将其启用
                    }
                }
            }



            yield return null; // 等待下一帧再次检查物体状态
        }
    }
}

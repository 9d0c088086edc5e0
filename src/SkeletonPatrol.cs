/*
 * Moves the object around one of two looping waypoint arrays. Update calls Patrol unless paused or
 * switching. Patrol steps toward the current point and moves to the next index on arrival.
 * SwitchPath toggles between the arrays and restarts at index 0. PausePatrol stops movement for
 * 1.5 seconds, and ResumePatrol can end the pause early.
 */
using UnityEngine;

public class SkeletonPatrol : MonoBehaviour
{
    [SerializeField] private float speed = 1.0f;
    [SerializeField] private Transform[] path1;
    [SerializeField] private Transform[] path2;
    private Transform[] currentPath;
    private int currentPoint = 0;
    private bool isSwitchingPath = false;
    private bool isPaused = false;

    private void Start()
    {
        currentPath = path1; // 初始路径
    }

    private void Update()
    {
        if (!isSwitchingPath && !isPaused) // 如果不切换路径且没有暂停
        {
            Patrol(); // 巡逻
        }
    }

    private void Patrol()
    {
        if (currentPath.Length == 0) return; // 如果当前路径为空，直接返回

        Transform targetPoint = currentPath[currentPoint]; // 获取当前巡逻点
        // Keeping the object's own z makes movement and arrival depend only on x and y.
        Vector3 targetPosition = new Vector3(targetPoint.position.x, targetPoint.position.y, transform.position.z);

        // 移动到巡逻点
        transform.position = Vector3.MoveTowards(transform.position, targetPosition, speed * Time.deltaTime);

        // 判断是否到达巡逻点
        if (Vector3.Distance(transform.position, targetPosition) < 0.1f)
        {
            // Wraps around, so with three points the index goes 2 to 0.
            currentPoint = (currentPoint + 1) % currentPath.Length; // 到达当前点后，切换到下一个点
        }
    }

    public void SwitchPath()
    {
        // Any path other than path1 switches back to path1.
        if (currentPath == path1)
        {
            currentPath = path2;
        }
        else
        {
            currentPath = path1;
        }
        currentPoint = 0; // 重置巡逻点索引
    }

    public void PausePatrol()
    {
        StartCoroutine(PauseCoroutine()); // 开始暂停协程
    }

    private System.Collections.IEnumerator PauseCoroutine()
    {
        isPaused = true; // 设置暂停状态为真
        yield return new WaitForSeconds(1.5f); // 等待1.5秒
        isPaused = false; // 设置暂停状态为假
    }

    public void ResumePatrol()
    {
        // Clears the pause at once, and the running PauseCoroutine still sets it false later.
        isPaused = false; // 设置暂停状态为假
    }
}

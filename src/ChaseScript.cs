/*
 * After StartChasing, repeatedly finds an object with chaseTag and waits waitTime, then moves
 * toward the target until it is within distance. It ends for good when a check finds it already
 * that close. If no tagged object is found, the last stored target position is reused; before any
 * target is seen, this is the origin.
 */
using System.Collections;
using UnityEngine;

public class ChaseScript : MonoBehaviour
{
    public string chaseTag; // 新泡泡的标签
    public float waitTime; // 每次移动前的等待时间
    public float chaseSpeed; // 泡泡的追逐速度
    public float distance; // 停止追逐时与新泡泡的距离

    private Vector2 targetPosition;
    private bool isChasing = false;
    private Coroutine chaseCoroutine; // 正在运行的追逐协程

    public void StartChasing()
    {
        isChasing = true;
        chaseCoroutine = StartCoroutine(ChaseRoutine());
    }

    public void StopChasing()
    {
        isChasing = false;
        if (chaseCoroutine != null)
        {
            StopCoroutine(chaseCoroutine);
            chaseCoroutine = null;
        }
    }

    IEnumerator ChaseRoutine()
    {
        while (isChasing)
        {
            GameObject newBalloon = GameObject.FindGameObjectWithTag(chaseTag);
            if (newBalloon != null)
            {
                targetPosition = newBalloon.transform.position;
            }

            if (Vector2.Distance(transform.position, targetPosition) <= distance)
            {
                StopChasing();
                yield break;
            }

            yield return new WaitForSeconds(waitTime);

            // The target is sampled before the wait and not updated during the move, so the object
            // heads to where the tagged object was.
            while (Vector2.Distance(transform.position, targetPosition) > distance)
            {
                transform.position = Vector2.MoveTowards(transform.position, targetPosition, chaseSpeed * Time.deltaTime);
                yield return null;
            }
        }
    }
}

/*
 * Spawns a copy of balloonPrefab at this object's position whenever the accumulated time reaches
 * spawnInterval. It then restarts the timer from zero, dropping any overshoot.
 */
using UnityEngine;

public class BalloonFactory : MonoBehaviour
{
    public GameObject balloonPrefab; // 气球预制体
    public float spawnInterval = 5f; // 生成气球的间隔时间

    private float timer; // 计时器

    void Update()
    {
        timer += Time.deltaTime; // 增加计时器的值

        // 如果计时器达到生成间隔，则生成气球并重置计时器
        if (timer >= spawnInterval)
        {
            Instantiate(balloonPrefab, transform.position, Quaternion.identity);
            timer = 0f;
        }
    }
}

/*
 * Runs once from Start: waits preExplosionDelay seconds, activates explosionRange, waits
 * explosionDuration more, then deactivates this GameObject.
 */
using UnityEngine;
using System.Collections;

public class Bomb : MonoBehaviour
{
    public float preExplosionDelay;  // 爆炸前延时
    public float explosionDuration;  // 爆炸范围持续时间
    public GameObject explosionRange;  // 爆炸范围游戏对象

    void Start()
    {
        StartCoroutine(ExplosionSequence());
    }

    IEnumerator ExplosionSequence()
    {
        yield return new WaitForSeconds(preExplosionDelay);  // 等待爆炸前延时

        explosionRange.SetActive(true);  // 显示爆炸范围

        yield return new WaitForSeconds(explosionDuration);  // 等待爆炸范围持续时间

        gameObject.SetActive(false);  // 隐藏爆炸物体
    }
}

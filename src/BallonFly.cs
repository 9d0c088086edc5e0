/*
 * When 吹飞 is called, steps the object one frame's distance along its normalized direction, so
 * callers must call it every frame.
 */
using UnityEngine;

public class BallonFly : MonoBehaviour
{
    public Vector2 移动方向;

    public float 移动速度;

    public void 吹飞()
    {
        // 计算吹气气球的移动
        Vector2 移动 = (Vector2)transform.position + 移动方向.normalized * 移动速度 * Time.deltaTime;

        // 更新吹气气球的位置
        transform.position = 移动;
    }
}

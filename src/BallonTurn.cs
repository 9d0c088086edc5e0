/*
 * Moves the object at a constant speed. Each time it newly overlaps a collider on windLayer, its
 * direction switches to the next entry of fanDirections. isContacting counts one overlap only once
 * until the object leaves it. Once the list is used up, further fans leave the direction
 * unchanged.
 */
using UnityEngine;

public class BallonTurn : MonoBehaviour
{
    public Vector2 initialDirection = Vector2.right;  // 初始移动方向
    public float speed = 1f;  // 移动速度
    public Vector2[] fanDirections;  // 表示每个风扇吹动产生的方向
    public LayerMask windLayer;  // 风扇的图层属性

    private Vector2 direction;  // 当前移动方向
    private int fanContactCount = 0;  // 计数气球碰到风扇的次数
    private bool isContacting = false;  // 判断是否已经碰到风扇

    private void Start()
    {
        direction = initialDirection;
    }

    private void Update()
    {
        // 使气球移动
        transform.Translate(direction * speed * Time.deltaTime);

        // 检测是否碰到了风扇
        if (Physics2D.OverlapPoint(transform.position, windLayer) != null)
        {
            // 风扇吹动后气球移动方向发生变化
            if (!isContacting)
            {
                isContacting = true;  // 设置为正在接触风扇
                if (fanContactCount < fanDirections.Length)
                {
                    direction = fanDirections[fanContactCount]; // 按照接触次数设置气球新方向
                    fanContactCount++; // 增加计数
                }
            }
        }
        else
        {
            isContacting = false;  // 如果没有接触到风扇，更新状态
        }
    }
}

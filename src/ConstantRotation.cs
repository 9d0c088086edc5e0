/*
 * Rotates the object about a normalized axis at degreesPerSecond. Each frame the rotation is
 * rebuilt from the saved start rotation and an accumulated angle rather than added step by step.
 * Because the angle is multiplied on the right, the axis is in the object's initial local frame.
 */
using UnityEngine;

public class ConstantRotation : MonoBehaviour
{
    public Vector3 rotationAxis = Vector3.up; // 旋转轴
    public float degreesPerSecond = 90.0f; // 每秒旋转角度

    private Quaternion startRotation; // 初始旋转
    private float totalRotation; // 总旋转角度

    void Start()
    {
        startRotation = transform.rotation; // 保存初始旋转
        rotationAxis = rotationAxis.normalized; // 确保旋转轴是标准化的
    }

    void Update()
    {
        float deltaRotation = degreesPerSecond * Time.deltaTime; // 计算本帧旋转角度
        totalRotation += deltaRotation; // 更新总旋转角度

        Quaternion deltaRotationQuat = Quaternion.AngleAxis(totalRotation, rotationAxis); // 计算旋转四元数
        transform.rotation = startRotation * deltaRotationQuat; // 应用旋转
    }
}

/*
 * Shakes a camera by offsetting its local position by a random point inside a sphere of radius
 * shakeMagnitude each frame while shakeDuration is positive. It then returns the camera to the
 * position recorded in OnEnable. TriggerShake sets the timer to 3, which lasts three seconds at
 * dampingSpeed 1.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour
{
    public Camera mainCamera; // 指向主摄像机
    private float shakeDuration = 0f; // 摇晃持续时间
    private float shakeMagnitude = 0.7f; // 摇晃强度
    private float dampingSpeed = 1.0f; // 摇晃衰减速度
    private Vector3 initialPosition; // 摄像机的初始位置

    void Awake()
    {
        if (mainCamera == null)
        {
            mainCamera = Camera.main; // 如果未设置摄像机，则使用主摄像机
        }
    }

    void OnEnable()
    {
        initialPosition = mainCamera.transform.localPosition; // 记录初始位置
    }

    void Update()
    {
        if (shakeDuration > 0)
        {
            mainCamera.transform.localPosition = initialPosition + Random.insideUnitSphere * shakeMagnitude; // 让摄像机产生晃动

            shakeDuration -= Time.deltaTime * dampingSpeed; // 逐渐减小晃动时间
        }
        else
        {
            shakeDuration = 0f;
            // This runs on every idle frame too, holding the camera at initialPosition.
            mainCamera.transform.localPosition = initialPosition; // 恢复摄像机到初始位置
        }
    }

    public void TriggerShake()
    {
        shakeDuration = 3f; // 设置晃动持续时间
    }
}

/*
 * Sets the Cinemachine brain's default blend time to 2 or 8 seconds, which controls how long later
 * camera transitions take. A missing brain only logs an error.
 */
using UnityEngine;
using Cinemachine;

public class CameraSpeedController : MonoBehaviour
{
    // 引用 Cinemachine 摄像机
    public CinemachineBrain cinemachineBrain;

    // 摄像机加速方法
    public void Accelerate()
    {
        SetTransitionTime(2f); // 设置转换时间为2秒
    }

    // 摄像机减速方法
    public void Decelerate()
    {
        SetTransitionTime(8f); // 设置转换时间为8秒
    }

    // 设置转换时间
    private void SetTransitionTime(float time)
    {
        if (cinemachineBrain != null)
        {
            cinemachineBrain.m_DefaultBlend.m_Time = time; // 修改速度过度时间
        }
        else
        {
            Debug.LogError("Cinemachine Brain component is not assigned.");
        }
    }
}

/*
 * Shows objectToPlace for the given number of seconds, using 2 when the argument is zero or
 * negative, then hides it. TriggerShow ignores calls made less than 5 seconds after the last
 * accepted one. Start backdates lastTriggerTime by 5 so the first call passes.
 */
using System.Collections;
using UnityEngine;

public class CheckPlacer : MonoBehaviour
{
    public GameObject objectToPlace; // 要显示的物体

    private float lastTriggerTime; // 上次触发的时间戳
    private const float defaultDuration = 2.0f;

    void Start()
    {
        lastTriggerTime = Time.time - 5; // 初始化为足够久远的时间以确保第一次可以被触发
    }

    // 公开的方法以便外部调用和设置参数
    public CheckPlacer(GameObject obj)
    {
        objectToPlace = obj;
    }

    public IEnumerator Show(float duration = -1)
    {
        objectToPlace.SetActive(true); // 将物体显示出来

        if (duration <= 0)
            duration = defaultDuration;

        yield return new WaitForSeconds(duration); // 等待设定的时间

        objectToPlace.SetActive(false); // 然后将物体隐藏
    }

    public void TriggerShow(float duration = -1)
    {
        float currentTime = Time.time;
        if (currentTime - lastTriggerTime >= 5) // 如果距离上次触发超过5秒
        {
            lastTriggerTime = currentTime; // 更新触发时间戳
            StartCoroutine(Show(duration));
        }
    }
}

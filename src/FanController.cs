/*
 * Toggles between two wind objects so that one is active and the other inactive, allowing a switch
 * at most once per cooldownTime seconds. reverse picks the starting direction. ResetDirection
 * restores that direction and fills the timer, so the next switch is allowed immediately.
 */
using UnityEngine;

public class FanController : MonoBehaviour
{
    public GameObject WindDirection1; // 风扇的风方向1
    public GameObject WindDirection2; // 风扇的风方向2
    public float cooldownTime = 2f; // 距离切换的冷却时间
    public bool reverse;
    private bool isWindDirection1Active; // 是否风扇方向1处于激活状态
    private float timer; // 时间计时器

    private void Start()
    {
        ResetDirection();
    }

    private void Update()
    {
        // The timer stops counting once it reaches the cooldown, so it does not keep growing while
        // idle.
        if (timer < cooldownTime)
        {
            timer += Time.deltaTime; // 更新计时器
        }
    }

    // 方法：切换风扇方向
    public void SwitchDirection()
    {
        if (timer >= cooldownTime)
        {
            isWindDirection1Active = !isWindDirection1Active;
            WindDirection1.SetActive(isWindDirection1Active);
            WindDirection2.SetActive(!isWindDirection1Active);
            timer = 0f; // 重置计时器
        }
    }

    public void ResetDirection()
    {
        isWindDirection1Active = !reverse;
        WindDirection1.SetActive(isWindDirection1Active);
        WindDirection2.SetActive(!isWindDirection1Active);
        timer = cooldownTime; // 重置计时器
    }
}

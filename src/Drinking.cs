/*
 * Raises DrinkingEvent when both Activate1 and Activate2 have been called and the cooldown has run
 * out. The flags stay set until Reset is called, so activations during the cooldown don't fire. An
 * activation after the cooldown fires again.
 */
using UnityEngine;
using UnityEngine.Events;

public class Drinking : MonoBehaviour
{
    public bool Insurance1 = false;
    public bool Insurance2 = false;
    public float CooldownTime;  // 冷却时间，单位秒
    private float cooldownTimer = 0f;  // 冷却计时器

    public UnityEvent DrinkingEvent;

    private void Update()
    {
        if (cooldownTimer > 0)
        {
            // The timer may end slightly below zero; CheckAndTriggerEvent treats any value at or
            // below zero as ready.
            cooldownTimer -= Time.deltaTime;
        }
    }

    public void Activate1()
    {
        Insurance1 = true;
        CheckAndTriggerEvent();
    }

    public void Activate2()
    {
        Insurance2 = true;
        CheckAndTriggerEvent();
    }

    public void Reset()
    {
        Insurance1 = false;
        Insurance2 = false;
    }

    private void CheckAndTriggerEvent()
    {
        if (Insurance1 && Insurance2 && cooldownTimer <= 0)
        {
            DrinkingEvent.Invoke();
            cooldownTimer = CooldownTime;  // 进入冷却状态
        }
    }
}

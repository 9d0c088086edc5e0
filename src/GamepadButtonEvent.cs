using UnityEngine;
using UnityEngine.Events;

public class GamepadButtonEvent : MonoBehaviour
{
    [Tooltip("当按下指定手柄按钮时触发的事件")]
    public UnityEvent onButtonPressed = new UnityEvent();

    [Tooltip("要监听的手柄按钮")]
    public KeyCode buttonToMonitor = KeyCode.JoystickButton2;

    [Tooltip("是否允许按住按钮持续触发事件")]
    public bool allowButtonHold;

    [Tooltip("在按住按钮时，每隔多少秒触发一次事件")]
    public float holdRepeatRate = 0.5f;

    private float nextTimeToFire;

    private void Update()
    {
        if (gameObject.activeInHierarchy)
        {
            // A press fires once. With allowButtonHold, held frames fire at most once per
            // holdRepeatRate seconds, timed from the press or the last repeat.
            if (Input.GetKeyDown(buttonToMonitor))
            {
                nextTimeToFire = Time.time + holdRepeatRate;
                TriggerEvent();
            }
            else if (allowButtonHold && Input.GetKey(buttonToMonitor) && Time.time >= nextTimeToFire)
            {
                nextTimeToFire = Time.time + holdRepeatRate;
                TriggerEvent();
            }
        }
    }

    private void TriggerEvent()
    {
        onButtonPressed.Invoke();
    }
}

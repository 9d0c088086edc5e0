/*
 * Shows Prompt1 when no gamepad is present and Prompt2 when one is, and rechecks whenever this
 * object is enabled or an input device is added or removed. Other kinds of device change do not
 * cause a recheck.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class InputPromptController : MonoBehaviour
{
    public GameObject Prompt1; // 指向 Prompt_1
    public GameObject Prompt2; // 指向 Prompt_2

    /// <summary>
    /// The handler is subscribed in Start and removed only in OnDestroy, so it stays registered
    /// while the object is disabled.
    /// </summary>
    void Start()
    {
        InputSystem.onDeviceChange += OnDeviceChanged; // 注册设备变化监听
    }

    void OnEnable()
    {
        UpdatePrompt(); // 在物体启用时立即更新提示
    }

    void OnDeviceChanged(InputDevice device, InputDeviceChange change)
    {
        if (change == InputDeviceChange.Added || change == InputDeviceChange.Removed)
        {
            UpdatePrompt(); // 检测到设备变化时更新提示
        }
    }

    void UpdatePrompt()
    {
        bool isGamepadConnected = Gamepad.current != null; // 判断是否连接手柄

        // 根据手柄连接状态更新提示对象的激活状态
        Prompt1.SetActive(!isGamepadConnected);
        Prompt2.SetActive(isGamepadConnected);
    }

    void OnDestroy()
    {
        InputSystem.onDeviceChange -= OnDeviceChanged; // 注销设备变化监听
    }
}

/*
 * Logs each key in blockedKeys on the frame it is pressed. It only logs, and other scripts still
 * receive the key.
 */
using UnityEngine;

public class DontPress : MonoBehaviour
{
    public KeyCode[] blockedKeys;

    void Update()
    {
        foreach (KeyCode key in blockedKeys)
        {
            if (Input.GetKeyDown(key))
            {
                // 激活弹窗或进行其他操作
                Debug.Log(key.ToString() + " is blocked.");
            }
        }
    }
}

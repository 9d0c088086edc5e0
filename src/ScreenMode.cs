/*
 * Toggles between full screen at the display's current resolution and a 1600 by 1000 window. It
 * shows text1 in full screen and text2 in a window, matching the mode read at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreenMode : MonoBehaviour
{
    public Text text1;
    public Text text2;

    void Start()
    {
        if (Screen.fullScreen)
        {
            text1.enabled = true;
            text2.enabled = false;
        }
        else
        {
            text1.enabled = false;
            text2.enabled = true;
        }
    }

    public void ChangeMode()
    {
        // The branch depends on the mode before the switch; the texts are set directly because
        // Screen.fullScreen may only change on a later frame.
        if (Screen.fullScreen) // 当前为全屏模式
        {
            Screen.SetResolution(1600, 1000, false); // 切换为窗口模式
            text1.enabled = false;
            text2.enabled = true;
        }
        else
        {
            Screen.SetResolution(Screen.currentResolution.width, Screen.currentResolution.height, true); // 切换为全屏模式
            text1.enabled = true;
            text2.enabled = false;
        }
    }
}

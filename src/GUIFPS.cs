/*
 * Draws the frame rate measured over the last second in the top-right corner, followed by the
 * target rate after a slash when one is set. ExecuteInEditMode makes it run in the editor as well.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class GUIFPS : MonoBehaviour
{
    int fps;

    float timer;

    int fpsResult;

    Text text;

    void OnGUI()
    {
        GUIStyle Normal = new GUIStyle();
        int fontSize = Screen.height / 10;
        Normal.fontSize = fontSize;
        Normal.normal.textColor = Color.black;
        Normal.alignment = TextAnchor.UpperRight;
        // The label is drawn twice: black first, then white two points larger and offset two
        // pixels right and down on top, so the black copy reads as a shadow.
        GUI.Label(new Rect((Screen.width - 200) - 20, 0, 200, 200), Get(), Normal);

        Normal.fontSize = fontSize +2;
        Normal.normal.textColor = Color.white;
        Normal.alignment = TextAnchor.UpperRight;
        GUI.Label(new Rect((Screen.width - 200 + 2) - 20, 0 + 2, 200, 200), Get(), Normal);
    }

    public string Get()
    {
        if (Application.targetFrameRate > 0)
            return fpsResult.ToString() + " / " + Application.targetFrameRate.ToString();
        else
            return fpsResult.ToString();
    }

    void OnRenderObject()
    {

        fps++;

        // fps counts OnRenderObject calls, which happen once per camera render. Once a second of
        // real time has passed, the count is published and reset.
        if (Time.realtimeSinceStartup > timer + 1.0f)//每隔1秒执行一次
        {
            timer = Time.realtimeSinceStartup;
            fpsResult = fps;
            fps = 0;


        }
    }
}

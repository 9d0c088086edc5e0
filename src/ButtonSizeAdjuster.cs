/*
 * Widens the button in proportion to its label length, relative to the width saved in Start.
 * OnEnable reapplies this only after Start has stored that width.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonSizeAdjuster : MonoBehaviour
{
    public Text text; // 按钮上的文本组件
    public float baseWordCount = 5f; // 基准字数
    private float originalWidth; // 按钮的原始宽度
    private bool hasStarted = false; // 确保 Start() 方法只运行一次

    void OnEnable()
    {
        if (hasStarted)
        {
            AdjustButtonWidth();
        }
    }

    void Start()
    {
        // 保存按钮原始宽度
        originalWidth = GetComponent<RectTransform>().sizeDelta.x;
        AdjustButtonWidth();
        hasStarted = true; // 标记 Start() 方法已经运行过一次
    }

    void AdjustButtonWidth()
    {
        int wordCount = text.text.Length; // 获取文本字数
        if (wordCount > baseWordCount)
        {
            // Eight characters with a base of 5 give 1.6, so a 100-wide button becomes 160. Text
            // at or under the base leaves the current width as is.
            float scaleFactor = wordCount / baseWordCount;
            GetComponent<RectTransform>().sizeDelta = new Vector2(originalWidth * scaleFactor, GetComponent<RectTransform>().sizeDelta.y);
        }
    }
}

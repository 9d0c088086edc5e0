/*
 * Cycles an InputField's text through defaultTexts. The first OnEnable shows entry 0 without
 * advancing. Each later enable, and each call to SwitchToNextText, advances the shared
 * currentTextIndex modulo the list length, so both paths follow one rotation.
 */
using UnityEngine;
using UnityEngine.UI; // 引入UI命名空间

public class AdvancedAlternatingInputText : MonoBehaviour
{
    public InputField myInputField; // 指向你想要修改文本的InputField组件

    // 可以编辑的文本列表
    public System.Collections.Generic.List<string> defaultTexts = new System.Collections.Generic.List<string> { "默认内容1", "默认内容2" };
    private int currentTextIndex = 0; // 当前使用的文本的索引
    private bool hasBeenEnabled = false; // 标记脚本是否已经启用过

    // 当脚本启用（挂载成功）时调用
    void OnEnable()
    {
        if (!hasBeenEnabled)
        {
            // 第一次启用时，使用第一个文本而不改变索引
            if (defaultTexts.Count > 0)
            {
                myInputField.text = defaultTexts[0];
            }
            hasBeenEnabled = true; // 标记脚本已经被处理过
        }
        else
        {
            // 之后每次启用时，切换到下一个文本
            if (defaultTexts.Count > 0)
            {
                // With two entries the index goes 0, 1, 0. An empty list leaves the text
                // unchanged.
                currentTextIndex = (currentTextIndex + 1) % defaultTexts.Count;
                myInputField.text = defaultTexts[currentTextIndex];
            }
        }
    }

    // 外部调用的切换到下一个文本的方法
    public void SwitchToNextText()
    {
        if (defaultTexts.Count > 0)
        {
            currentTextIndex = (currentTextIndex + 1) % defaultTexts.Count;
            myInputField.text = defaultTexts[currentTextIndex];
        }
    }
}

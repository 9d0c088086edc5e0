/*
 * Keeps a UI input field free of spaces and ties a continue button's interactable state to whether
 * the field holds any text. Each time the component is enabled, the field is refilled with one of
 * the two default strings. While enabled, a value-change listener strips spaces as they are typed,
 * and a coroutine re-checks the button ten times per second. OnDisable removes the listener and
 * stops the coroutine, so a later enable doesn't register either one twice.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class AdvancedInputFieldManager : MonoBehaviour
{
    public InputField myInputField;
    public Button continueButton; // 新增的按钮
    public string defaultText1 = "默认内容1";
    public string defaultText2 = "默认内容2"; // 第二个默认内容

    private bool useFirstText = true;
    private bool hasBeenEnabled = false;
    private string previousValidText = ""; // 上一个有效的文本

    void Awake()
    {
        if (myInputField == null)
        {
            myInputField = GetComponent<InputField>();
        }
    }

    void OnEnable()
    {
        // The first enable shows defaultText1 without flipping useFirstText, so across enables the
        // field shows text1, text1, text2, text1, text2 and so on.
        if (!hasBeenEnabled)
        {
            myInputField.text = defaultText1;
            previousValidText = defaultText1;
            hasBeenEnabled = true;
        }
        else
        {
            if (useFirstText)
            {
                myInputField.text = defaultText1;
                previousValidText = defaultText1;
            }
            else
            {
                myInputField.text = defaultText2;
                previousValidText = defaultText2;
            }
            useFirstText = !useFirstText;
        }
        // The listener is added after the default text is set, so that assignment doesn't pass
        // through the space-stripping handler.
        myInputField.onValueChanged.AddListener(OnInputValueChanged);

        // 开始持续输入验证
        StartCoroutine(ContinuousInputCheck());
    }
    void OnDisable()
    {
        if (myInputField != null)
        {
            myInputField.onValueChanged.RemoveListener(OnInputValueChanged);
        }

        // 停止持续输入验证
        StopAllCoroutines();
    }
    void OnInputValueChanged(string text)
    {
        // Assigning the stripped text raises onValueChanged again with a string that has no
        // spaces; that second call takes the else branch and records it as previousValidText.
        if (text.Contains(" "))
        {
            // 去除空格
            string newText = text.Replace(" ", "");
            myInputField.text = newText;
            // Removing spaces shortens the text, so the caret is moved to the new end rather than
            // left past it.
            myInputField.caretPosition = newText.Length; // 将光标定位到文本的末尾
        }
        else
        {
            previousValidText = text;
        }
        // The button check reads the field's current text rather than the argument, so it sees the
        // stripped string.
        UpdateContinueButtonState(myInputField.text); // 更新按钮状态

    }

    bool IsValidText(string text)
    {
        // Only null or empty text counts as invalid; any other text makes the button interactable.
        return !string.IsNullOrEmpty(text); // 判断是否为空
    }

    void UpdateContinueButtonState(string text)
    {
        if (continueButton != null)
        {
            continueButton.interactable = IsValidText(text); // 根据文本内容设置按钮的可交互性
        }
    }

    IEnumerator ContinuousInputCheck()
    {
        while (true)
        {
            if (myInputField != null)
            {
                UpdateContinueButtonState(myInputField.text); // 持续监控输入框的状态
            }
            yield return new WaitForSeconds(0.1f); // 每秒检查10次，您可以根据需要调整这个间隔
        }
    }
}

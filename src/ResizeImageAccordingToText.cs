/*
 * Every frame, sets the image's width to the text's current rect width and keeps the image's own
 * height, so the image follows text whose width changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResizeImageAccordingToText : MonoBehaviour
{
    public Image imageToResize;  // 指定要改变大小的图片
    public Text textToFollow;    // 指定跟随的文本

    void Update()
    {
        // 调用图片大小调整方法
        ResizeImage();
    }

    private void ResizeImage()
    {
        // 获取文本的 RectTransform 组件以获取其宽度
        RectTransform textRectTransform = textToFollow.GetComponent<RectTransform>();

        // 获取图片的 RectTransform 组件
        RectTransform imageRectTransform = imageToResize.GetComponent<RectTransform>();

        // 设置图片的宽度为文本对象的宽度，高度保持不变
        imageRectTransform.sizeDelta = new Vector2(textRectTransform.rect.width, imageRectTransform.rect.height);
    }
}

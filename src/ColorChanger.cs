/*
 * Once at Start, tints the SpriteRenderer with a random light color, drawing each channel from 200
 * to 255 and scaling it to 0–1. With no renderer it only logs an error.
 */
using UnityEngine;

public class ColorChanger : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;

    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        if (spriteRenderer == null)
        {
            Debug.LogError("Sprite Renderer component not found on object.");
            return;
        }

        ChangeColor();
    }

    private void ChangeColor()
    {
        // 将随机颜色的RGB值控制在200到255之间，确保颜色偏亮
        float r = Random.Range(200f, 255f) / 255f;
        float g = Random.Range(200f, 255f) / 255f;
        float b = Random.Range(200f, 255f) / 255f;

        // 创建新的颜色并应用到物体的Sprite Renderer上
        spriteRenderer.color = new Color(r, g, b);
    }
}

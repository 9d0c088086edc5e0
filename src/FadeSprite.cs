/*
 * Fades every listed sprite in from transparent to opaque over fadeTime seconds. currentAlpha
 * keeps growing, but it is clamped at 1 when applied, and the component keeps running.
 */
using UnityEngine;

public class FadeSprite : MonoBehaviour
{
    public SpriteRenderer[] spritesToFade;
    public float fadeTime = 5f;

    private float currentAlpha = 0f;
    private float fadeSpeed;

    void Start()
    {
        // With fadeTime 5 the alpha rises by 0.2 per second and reaches full opacity after five
        // seconds.
        fadeSpeed = 1 / fadeTime;
    }

    void Update()
    {
        currentAlpha += fadeSpeed * Time.deltaTime;
        foreach (SpriteRenderer spriteToFade in spritesToFade)
        {
            spriteToFade.color = new Color(spriteToFade.color.r, spriteToFade.color.g, spriteToFade.color.b, Mathf.Min(currentAlpha, 1f));
        }
    }
}

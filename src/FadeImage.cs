/*
 * Fades every listed image from fully opaque to transparent over fadeTime seconds, then destroys
 * this whole game object.
 */
using UnityEngine;
using UnityEngine.UI;

public class FadeImage : MonoBehaviour
{
    public Image[] imagesToFade;
    public float fadeTime = 5f;

    private float currentAlpha = 1f;
    private float fadeSpeed;

    void Start()
    {
        // With fadeTime 5 the alpha falls by 0.2 per second and reaches 0 after five seconds.
        fadeSpeed = 1 / fadeTime;
    }

    void Update()
    {
        currentAlpha -= fadeSpeed * Time.deltaTime;
        foreach (Image imageToFade in imagesToFade)
        {
            imageToFade.color = new Color(imageToFade.color.r, imageToFade.color.g, imageToFade.color.b, currentAlpha);
            if (currentAlpha <= 0f)
            {
                Destroy(gameObject);
            }
        }
    }
}

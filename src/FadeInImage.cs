/*
 * Fades Images or Tilemaps in from alpha 0 to 1, or out from 1 to 0, over fadeInTime seconds, then
 * disables itself. Alpha is tracked on a 0 to 255 scale and divided by 255 when applied.
 * componentType selects the targets: Image mode drives only imagesToFade, while Tilemap mode
 * drives the Tilemap component on each entry of imagesToFade as well as every entry of
 * tilemapsToFade. OnEnable resets the alpha, so re-enabling the component restarts the fade.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Tilemaps;

public class FadeInImage : MonoBehaviour
{
    public float fadeInTime = 5f;
    public ComponentType componentType;
    public Image[] imagesToFade;
    public Tilemap[] tilemapsToFade;
    public bool fadeOut = false;

    private float currentAlpha;
    private float fadeSpeed;

    void Start()
    {
        currentAlpha = fadeOut ? 255f : 0f;
        // With fadeInTime 5, fadeSpeed is 51 per second, so the alpha covers the full 255 range in
        // five seconds.
        fadeSpeed = 255f / fadeInTime;

        // 设置初始透明度
        foreach (Image imageToFade in imagesToFade)
        {
            if (componentType == ComponentType.Image)
            {
                imageToFade.color = new Color(imageToFade.color.r, imageToFade.color.g, imageToFade.color.b, currentAlpha / 255f);
            }
            else if (componentType == ComponentType.Tilemap)
            {
                Tilemap tilemap = imageToFade.GetComponent<Tilemap>();
                tilemap.color = new Color(tilemap.color.r, tilemap.color.g, tilemap.color.b, currentAlpha / 255f);
            }
        }

        foreach (Tilemap tilemapToFade in tilemapsToFade)
        {
            if (componentType == ComponentType.Tilemap)
            {
                tilemapToFade.color = new Color(tilemapToFade.color.r, tilemapToFade.color.g, tilemapToFade.color.b, currentAlpha / 255f);
            }
        }
    }

    private void OnEnable()
    {
        // OnEnable runs before Start on first activation and again on every re-enable. Start runs
        // only once, so after a re-enable the reset alpha is first applied by the next Update.
        currentAlpha = fadeOut ? 255f : 0f;
    }

    void Update()
    {
        currentAlpha += (fadeOut ? -fadeSpeed : fadeSpeed) * Time.deltaTime;

        // 设置渐变的透明度
        foreach (Image imageToFade in imagesToFade)
        {
            if (componentType == ComponentType.Image)
            {
                imageToFade.color = new Color(imageToFade.color.r, imageToFade.color.g, imageToFade.color.b, currentAlpha / 255f);
            }
            else if (componentType == ComponentType.Tilemap)
            {
                Tilemap tilemap = imageToFade.GetComponent<Tilemap>();
                tilemap.color = new Color(tilemap.color.r, tilemap.color.g, tilemap.color.b, currentAlpha / 255f);
            }
        }

        foreach (Tilemap tilemapToFade in tilemapsToFade)
        {
            if (componentType == ComponentType.Tilemap)
            {
                tilemapToFade.color = new Color(tilemapToFade.color.r, tilemapToFade.color.g, tilemapToFade.color.b, currentAlpha / 255f);
            }
        }

        // Disabling the component stops Update and ends the fade. Enabling it again restarts from
        // the starting value through OnEnable.
        if ((fadeOut && currentAlpha <= 0f) || (!fadeOut && currentAlpha >= 255f))
        {
            enabled = false;
        }
    }

    public enum ComponentType
    {
        Image,
        Tilemap
    }
}

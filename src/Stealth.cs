/*
 * Switches the sprite's tint between stealthColor and appearColor; each call only sets the color,
 * so calls may repeat in any order.
 */
using UnityEngine;

public class Stealth : MonoBehaviour
{
    public SpriteRenderer spriteRenderer;
    public Color stealthColor;  // subtle color
    public Color appearColor;   // bright color

    public void StealthMode()
    {
        spriteRenderer.color = stealthColor;
    }

    public void AppearMode()
    {
        spriteRenderer.color = appearColor;
    }
}

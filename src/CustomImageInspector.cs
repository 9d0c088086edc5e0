/*
 * Sets every Image in the images array to one of two fixed colors: Colorize applies a
 * reddish-brown and Reset a blue. Both colors use alpha 220/255.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Changes image colors under effects.
/// </summary>
public class CustomImageInspector : MonoBehaviour
{
    public Image[] images;
    public void Colorize()
    {
        // Channels are written as 0–255 values divided by 255 because Color takes floats from 0 to
        // 1.
        Color colorA = new Color(132f/255, 65f/255, 61f/255, 220f/255);
        foreach (Image img in images)
        {
            img.color = colorA;
        }
    }
    public void Reset()
    {
        Color colorA = new Color(9f/255, 87f/255, 204f/255, 220f/255);
        foreach (Image img in images)
        {
            img.color = colorA;
        }
    }
}

/*
 * Passes a value straight to the assigned UI Slider, which clamps it to the slider's range.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProgressBar : MonoBehaviour
{
    public Slider Slider;
    public void SetValue(float value)
    {
        Slider.value = value;
    }
}

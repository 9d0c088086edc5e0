/*
 * Shakes a TextMeshPro label by moving it to a random offset every frame for shakeDuration
 * seconds, then puts it back at the local position captured in Awake.
 */
using UnityEngine;
using TMPro;
using System.Collections;

public class TextMeshProShake : MonoBehaviour
{
    public TextMeshProUGUI textMeshPro; 
    public float shakeDuration = 0.5f;
    public float shakeIntensity = 1.0f;
    private Vector3 _originalPosition;

    private void Awake()
    {
        // The position is captured only once, so a shake started during another shake still ends
        // at this position.
        _originalPosition = textMeshPro.transform.localPosition;
    }

    public void ShakeText()
    {
        StartCoroutine(ShakeCoroutine());
    }

    private IEnumerator ShakeCoroutine()
    {
        var elapsedTime = 0f;

        while (elapsedTime < shakeDuration)
        {
            // Each axis offset falls between -shakeIntensity and +shakeIntensity; with an
            // intensity of 1, the label moves up to one unit.
            var xOffset = Random.Range(-1f, 1f) * shakeIntensity;
            var yOffset = Random.Range(-1f, 1f) * shakeIntensity;
            textMeshPro.transform.localPosition = _originalPosition + new Vector3(xOffset, yOffset, 0);

            elapsedTime += Time.deltaTime;

            yield return null;
        }

        textMeshPro.transform.localPosition = _originalPosition;
    }
}

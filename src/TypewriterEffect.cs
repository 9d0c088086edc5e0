/*
 * Reveals a label's text one character at a time. Start saves the text, clears the label, and sets
 * up a looping audio clip; the coroutine then shows one more character every delay seconds and
 * stops the audio when it finishes.
 */
using UnityEngine;
using TMPro;
using System.Collections;

public class TypewriterEffect : MonoBehaviour
{
    public TextMeshProUGUI textMeshProUGUI; 
    public AudioClip audioClip; 
    public float delay = 0.2f; 
    private string fullText; 
    private string currentText = ""; 
    public bool playAudioOnStart; 

    private AudioSource audioSource; 

    void Start()
    {
        fullText = textMeshProUGUI.text;
        textMeshProUGUI.text = "";
        audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.clip = audioClip;
        audioSource.loop = true;
        if(playAudioOnStart)
        {
            audioSource.Play();
        }
        StartCoroutine(ShowText());
    }

    IEnumerator ShowText()
    {
        for (int i = 0; i < fullText.Length; i++)
        {
            // A Substring length of i + 1 yields prefixes of 1 up to fullText.Length characters;
            // an empty text skips the loop and only stops the audio.
            currentText = fullText.Substring(0, i + 1);
            textMeshProUGUI.text = currentText;
            yield return new WaitForSeconds(delay);
        }
        audioSource.Stop();
    }
}

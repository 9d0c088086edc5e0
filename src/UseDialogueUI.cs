/*
 * Chooses which of two dialogue UIs the Dialogue System uses: the first one at Start, then either
 * one when UI1 or UI2 is called.
 */
using UnityEngine;

public class UseDialogueUI : MonoBehaviour {
    public GameObject dialogueUI1;
    public GameObject dialogueUI2;


    void Start() {
        PixelCrushers.DialogueSystem.DialogueManager.UseDialogueUI(dialogueUI1);
    }
    public void UI1() {
        PixelCrushers.DialogueSystem.DialogueManager.UseDialogueUI(dialogueUI1);

    }
    public void UI2() {
        PixelCrushers.DialogueSystem.DialogueManager.UseDialogueUI(dialogueUI2);
    }
}

// Stand-in for the Dialogue System's PixelCrushers.DialogueSystem.DialogueManager.
using UnityEngine;

namespace PixelCrushers.DialogueSystem
{
    /// <summary>
    /// The dialogue system's entry point; conversations show in its current dialogue UI.
    /// </summary>
    public static class DialogueManager
    {
        public static GameObject dialogueUI { get; private set; }

        public static void UseDialogueUI(GameObject gameObject)
        {
            dialogueUI = gameObject;
        }
    }
}

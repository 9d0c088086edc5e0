/*
 * Cycles the active localization language through all available languages every three seconds,
 * each call rescheduling itself by name through Invoke.
 */
using UnityEngine;

namespace I2.Loc
{
    public class ToggleLanguage : MonoBehaviour
    {
        void Start() { Invoke("SwitchToNextLanguage", 3); }

        void SwitchToNextLanguage()
        {
            var AllLanguages = LocalizationManager.GetAllLanguages();
            int CurrentIdx = AllLanguages.IndexOf(LocalizationManager.CurrentLanguage);

            // An unlisted current language restarts at index 0; otherwise it wraps, so with 3
            // languages index 2 goes to 0.
            if (CurrentIdx < 0) CurrentIdx = 0;
            else CurrentIdx = (CurrentIdx + 1) % AllLanguages.Count;
            LocalizationManager.CurrentLanguage = AllLanguages[CurrentIdx];

            Invoke("SwitchToNextLanguage", 3);
        }
    }
}

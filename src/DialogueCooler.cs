/*
 * Hides a dialogue starter object for cooldownTime seconds, then shows it again. If checkInsurance
 * is set and the insurance object is inactive at that point, the starter stays hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class DialogueCooler : MonoBehaviour
{
    public GameObject dialogueStarter;
    public float cooldownTime;
    public GameObject insurance; // 保险物体
    public bool checkInsurance; // 是否检查保险物体

    public void EnterCooldown()
    {
        dialogueStarter.SetActive(false);
        StartCoroutine(Cooldown());
    }

    IEnumerator Cooldown()
    {
        yield return new WaitForSeconds(cooldownTime);
        
        // The insurance object is checked only after the wait, so its state at the end of the
        // cooldown decides.
        if (checkInsurance && !insurance.activeSelf)
        {
            yield break;
        }

        dialogueStarter.SetActive(true);
    }
}

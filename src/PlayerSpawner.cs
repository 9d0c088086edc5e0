/*
 * Checks first for a Player-tagged object and then for GlobalData.Instance, logging each outcome.
 * It returns early if the player is missing, and logs an error if GlobalData.Instance is null.
 */
using UnityEngine;


public class PlayerSpawner : MonoBehaviour
{
    public void SetAbilityPermittedFromGlobalData()
    {
        if (GameObject.FindWithTag("Player") != null)
        {
            Debug.Log("Player instance has been found.");
            if (GlobalData.Instance == null)
            {
                Debug.LogError("GlobalData.Instance is not available.");
                return;
            }
            Debug.Log("GlobalData.Instance is available.");
        }
        else
        {
            Debug.Log("Player instance is not found.");
            return;
        }
    }
}

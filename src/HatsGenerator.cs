/*
 * Spawns one hat at this object's position on the first GenerateHat call; every later call does
 * nothing.
 */
using UnityEngine;

public class HatsGenerator : MonoBehaviour
{
    public GameObject hatPrefab;
    bool canGenerate = true;

    public void GenerateHat()
    {
        if (canGenerate)
        {
            Instantiate(hatPrefab, transform.position, Quaternion.identity);
            canGenerate = false;
        }
    }
}

/*
 * Deactivates any listed object that collides with this one; other colliders are left alone.
 */
using UnityEngine;

public class KillFire : MonoBehaviour
{
    public GameObject[] objectsToDisable;

    private void OnCollisionEnter2D(Collision2D collision)
    {
        foreach (GameObject obj in objectsToDisable)
        {
            if (collision.gameObject == obj)
            {
                obj.SetActive(false);
            }
        }
    }

}

/*
 * When a 3D collider tagged Enemy enters this trigger, that enemy's GameObject is deactivated one
 * second later. Each entry starts its own delayed deactivation.
 */
using System.Collections;
using UnityEngine;

public class ExitTrigger : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Enemy"))
        {
            StartCoroutine(DeactivateEnemy(other.gameObject));
        }
    }

    IEnumerator DeactivateEnemy(GameObject enemy)
    {
        yield return new WaitForSeconds(1f);
        enemy.SetActive(false);
    }
}

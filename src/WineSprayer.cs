/*
 * Spawns a wine object after a delay when SprayWine is called, but only if no wine-layer collider
 * is inside the trigger and the cooldown has passed. Trigger enter and exit events keep a count of
 * the wine-layer colliders inside.
 */
using System.Collections;
using UnityEngine;

public class WineSprayer : MonoBehaviour {
    public GameObject wine;
    public Transform spawnPosition;
    public BoxCollider2D detectionRange;
    public float delay;
    public LayerMask wineLayer;
    public float cooldownTime;
    private int winesInside;
    private float nextSprayTime;

    public void SprayWine() {
        if(winesInside == 0 && Time.time > nextSprayTime) {
            StartCoroutine(SpawnWine());
            // The cooldown starts at the call, not at the spawn, so the delay counts toward it.
            nextSprayTime = Time.time + cooldownTime;
        }
    }

    private IEnumerator SpawnWine() {
        yield return new WaitForSeconds(delay);
        Instantiate(wine, spawnPosition.position, Quaternion.identity);
    }
    
    private void OnTriggerEnter2D(Collider2D other) {
        // Layer bit test: layer 8 maps to mask bit 256, which is matched against wineLayer.
        if(((1 << other.gameObject.layer) & wineLayer) != 0) {
            winesInside++;
        }
    }

    private void OnTriggerExit2D(Collider2D other) {
        if(((1 << other.gameObject.layer) & wineLayer) != 0) {
            winesInside--;
        }
    }
}

using UnityEngine;

public class KillGrave : MonoBehaviour
{
    public GameObject prefabToDisable; // The prefab you want to disable

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("PrefabTag")) // Ensure prefab has a specific tag
        {

            // Hides the assigned object, not the one that entered, and only on entry.
            prefabToDisable.SetActive(false);


        }
    }
}

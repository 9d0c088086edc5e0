/*
 * Each frame, follows the target's position while the tracked object is active, and deactivates
 * itself once it is not.
 */
using UnityEngine;

public class Warning : MonoBehaviour {
    public Transform targetObject;
    public GameObject trackedObject;

    void Update() {
        if(trackedObject.activeSelf) {
            transform.position = targetObject.position;
        }
        else {
            gameObject.SetActive(false);
        }
    }
}

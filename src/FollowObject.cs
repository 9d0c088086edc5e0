/*
 * While a target is assigned, copies its world position onto this object every frame.
 */
using UnityEngine;

public class FollowObject : MonoBehaviour
{
    public Transform targetObject;

    void Update()
    {
        if (targetObject != null)
        {
            transform.position = targetObject.position;
        }
    }
}

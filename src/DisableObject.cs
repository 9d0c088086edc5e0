/*
 * Keeps objectToDisable in the opposite state to this component: enabling this component hides the
 * target, and disabling it shows the target again.
 */
using UnityEngine;

public class DisableObject : MonoBehaviour
{
    public GameObject objectToDisable;

    // 当物体被激活时调用
    private void OnEnable()
    {
        if (objectToDisable != null)
        {
            objectToDisable.SetActive(false);
        }
    }

    // 当物体被禁用时调用
    private void OnDisable()
    {
        if (objectToDisable != null)
        {
            objectToDisable.SetActive(true);
        }
    }
}

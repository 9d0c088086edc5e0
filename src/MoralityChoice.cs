/*
 * Invokes event1 when the scene's MoralitySystem kill ratio is at most 0.25, and event2 otherwise.
 */
using UnityEngine;
using UnityEngine.Events;

public class MoralityChoice : MonoBehaviour
{
    public UnityEvent event1;
    public UnityEvent event2;

    public void Judge()
    {
        if (FindObjectOfType<MoralitySystem>().morality <= 0.25)
        {
            event1.Invoke();
        }
        else
        {
            event2.Invoke();
        }
    }
}

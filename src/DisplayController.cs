/*
 * Lets any code show object1 or object2 for displayTime seconds through static trigger methods,
 * without holding a reference to the component. Each enabled instance adds its handlers to the
 * static events and removes them on disable. A trigger therefore reaches every enabled instance
 * and no disabled one.
 */
using System.Collections;
using UnityEngine;

public class DisplayController : MonoBehaviour
{
    public GameObject object1;
    public GameObject object2;
    public float displayTime;

    public static event System.Action Show1Event;
    public static event System.Action Show2Event;

    void OnEnable()
    {
        Show1Event += Show1;
        Show2Event += Show2;
    }

    void OnDisable()
    {
        Show1Event -= Show1;
        Show2Event -= Show2;
    }

    public static void TriggerShow1()
    {
        Show1Event?.Invoke();
    }

    public static void TriggerShow2()
    {
        Show2Event?.Invoke();
    }

    void Show1()
    {
        ShowAndHide(object1, displayTime);
    }

    void Show2()
    {
        ShowAndHide(object2, displayTime);
    }

    void ShowAndHide(GameObject obj, float delay)
    {
        // Shows obj when it is not active, and hides that same object after the delay.
        if (!obj.activeInHierarchy)
        {
            obj.SetActive(true);
            StartCoroutine(HideObject(obj, delay));
        }
    }

    IEnumerator HideObject(GameObject obj, float delay)
    {
        yield return new WaitForSeconds(delay);
        obj.SetActive(false);
    }
}

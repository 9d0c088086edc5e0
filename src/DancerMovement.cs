/*
 * Moves three dancer objects between three anchor points in scripted swap sequences. Each public
 * sequence first snaps every dancer back to its own point, then starts a coroutine that launches
 * pairs of MoveToPosition coroutines, waiting interval1 or interval2 between pairs. GuiWei glides
 * all three back home at speed1 without snapping them first. Because every move runs as its own
 * coroutine, a move started while an earlier one for the same dancer is still running leaves both
 * steering that dancer.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Events;

public class DancerMovement : MonoBehaviour
{
    public GameObject dancer1;
    public GameObject dancer2;
    public GameObject dancer3;

    public Transform point1;
    public Transform point2;
    public Transform point3;

    public float speed1;
    public float speed2;

    public float interval1;
    public float interval2;

    public UnityEvent event3;

    public AudioClip soundEffect; // 添加音效文件
    /// <summary>
    /// Created in Start, so MoveToPosition can't play sound until Start has run.
    /// </summary>
    private AudioSource audioSource; // 音频源

    void Start() 
    {
        // 创建一个 AudioSource 组件
        audioSource = gameObject.AddComponent<AudioSource>();
        // The clip is assigned once, so changing soundEffect later doesn't change what plays.
        audioSource.clip = soundEffect;
    }

    public void QianKunDaNuoYi1()
    {
        // Snapping first makes each sequence start from the same layout, wherever a previous
        // sequence left the dancers.
        ResetPosition();
        StartCoroutine(QianKunDaNuoYi1Coroutine());
    }

    public void QianKunDaNuoYi2()
    {
        ResetPosition();
        StartCoroutine(QianKunDaNuoYi2Coroutine());
    }

    public void QianKunDaNuoYi3()
    {
        ResetPosition();
        StartCoroutine(QianKunDaNuoYi3Coroutine());
    }

    public void GuiWei()
    {
        StartCoroutine(MoveToPosition(dancer1, point1.position, speed1));
        StartCoroutine(MoveToPosition(dancer2, point2.position, speed1));
        StartCoroutine(MoveToPosition(dancer3, point3.position, speed1));
    }

    private void ResetPosition()
    {
        dancer1.transform.position = point1.position;
        dancer2.transform.position = point2.position;
        dancer3.transform.position = point3.position;
    }

    /// <summary>
    /// Trace: dancer3 and dancer1 swap via points 1 and 3, then dancer2 takes point3 and dancer1
    /// takes point2, then dancer3 goes to point3 and dancer2 to point1. The dancers end at
    /// dancer1→point2, dancer2→point1, dancer3→point3.
    /// </summary>
    IEnumerator QianKunDaNuoYi1Coroutine()
    {   
        StartCoroutine(MoveToPosition(dancer3, point1.position, speed1));
        StartCoroutine(MoveToPosition(dancer1, point3.position, speed1));
        yield return new WaitForSeconds(interval1);
        StartCoroutine(MoveToPosition(dancer2, point3.position, speed1));
        StartCoroutine(MoveToPosition(dancer1, point2.position, speed1));
        yield return new WaitForSeconds(interval1);
        StartCoroutine(MoveToPosition(dancer3, point3.position, speed1));
        StartCoroutine(MoveToPosition(dancer2, point1.position, speed1));
    }

    /// <summary>
    /// This sequence has four steps at speed2. Tracing them leaves every dancer back at its own
    /// point: dancer1 at point1, dancer2 at point2, dancer3 at point3.
    /// </summary>
    IEnumerator QianKunDaNuoYi2Coroutine()
    {   
        StartCoroutine(MoveToPosition(dancer3, point1.position, speed2));
        StartCoroutine(MoveToPosition(dancer1, point3.position, speed2));
        yield return new WaitForSeconds(interval2);
        StartCoroutine(MoveToPosition(dancer2, point3.position, speed2));
        StartCoroutine(MoveToPosition(dancer1, point2.position, speed2));
        yield return new WaitForSeconds(interval2);
        StartCoroutine(MoveToPosition(dancer3, point2.position, speed2));
        StartCoroutine(MoveToPosition(dancer1, point1.position, speed2));
        yield return new WaitForSeconds(interval2);
        StartCoroutine(MoveToPosition(dancer3, point3.position, speed2));
        StartCoroutine(MoveToPosition(dancer2, point2.position, speed2));
    }

    IEnumerator QianKunDaNuoYi3Coroutine()
    {
        // The event fires before any movement starts. After that, the moves match the second
        // sequence exactly.
        event3.Invoke();
        StartCoroutine(MoveToPosition(dancer3, point1.position, speed2));
        StartCoroutine(MoveToPosition(dancer1, point3.position, speed2));
        yield return new WaitForSeconds(interval2);
        StartCoroutine(MoveToPosition(dancer2, point3.position, speed2));
        StartCoroutine(MoveToPosition(dancer1, point2.position, speed2));
        yield return new WaitForSeconds(interval2);
        StartCoroutine(MoveToPosition(dancer3, point2.position, speed2));
        StartCoroutine(MoveToPosition(dancer1, point1.position, speed2));
        yield return new WaitForSeconds(interval2);
        StartCoroutine(MoveToPosition(dancer3, point3.position, speed2));
        StartCoroutine(MoveToPosition(dancer2, point2.position, speed2));
    }

    IEnumerator MoveToPosition(GameObject obj, Vector3 position, float speed)
    {
        // Play restarts the single shared clip, so the two moves launched in the same step give
        // one playback from the start.
        audioSource.Play();
        // The loop stops within 0.1 units of the target (the square root of 0.01) and doesn't snap
        // to the exact point; MoveTowards never overshoots.
        while ((obj.transform.position - position).sqrMagnitude > 0.01f)
        {
            obj.transform.position = Vector3.MoveTowards(obj.transform.position, position, speed * Time.deltaTime);
            yield return null;
        }
    }
}

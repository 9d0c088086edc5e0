/*
 * Moves the object back and forth between two points, one leg per call to Patrol, which is ignored
 * while a leg is running or while the cooldown lasts. Each leg picks the other point, faces the
 * sprite toward it, fires an event, starts the running sound and effect, then plays a half-second
 * startup animation. After that it steps toward the target each frame and restores the idle
 * animation on arrival. Update counts down the cooldown that Patrol resets.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class PatrolScript : MonoBehaviour
{
    public GameObject point1;
    public GameObject point2;
    public float speed;

    public Animator animator;
    public string animation1;
    public string animation2;
    public string animation3;
    public SpriteRenderer body;
    public float cooldownTime = 2f; 
    public AudioClip runningSound;
    public GameObject runningEffect;

    private AudioSource audioSource;
    private bool isMoving = false;  
    private float cooldownTimer = 0f;
    /// <summary>
    /// Starting false makes the first leg head to point2.
    /// </summary>
    private bool isNextTargetPoint1 = false;

    public UnityEvent event1;
    public UnityEvent event2;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    void Update()
    {
        if (cooldownTimer > 0)
        {
            cooldownTimer -= Time.deltaTime;
        }
    }

    public void Patrol()
    {
        if (!isMoving && cooldownTimer <= 0)
        {
            StartCoroutine(Move());
            // The cooldown counts from the start of a leg, so a leg longer than cooldownTime
            // leaves no pause after arrival; isMoving alone blocks overlap.
            cooldownTimer = cooldownTime;  
        }
    }

    IEnumerator Move()
    {
        isMoving = true;

        GameObject target = isNextTargetPoint1 ? point1 : point2;
        isNextTargetPoint1 = !isNextTargetPoint1;

        if(target.transform.position.x < transform.position.x)
        {
            body.flipX = true;
        }
        else
        {
            body.flipX = false;
        }
        // event1 marks legs toward point2, event2 legs toward point1.
        if (target == point2)
        {
            event1.Invoke();
        }
        else
        {
            event2.Invoke();
        }
        audioSource.clip = runningSound;
        audioSource.Play();
        runningEffect.SetActive(true); 
        animator.Play(animation2);

        yield return new WaitForSeconds(0.5f);

        animator.Play(animation3);

        // MoveTowards never overshoots, so the loop ends on the target.
        while (Vector3.Distance(transform.position, target.transform.position) > 0.001f)
        {
            transform.position = Vector3.MoveTowards(transform.position, target.transform.position, speed * Time.deltaTime);
            yield return null;
        }
        audioSource.Stop();
        runningEffect.SetActive(false);
        animator.Play(animation1);

        isMoving = false;
    }
}

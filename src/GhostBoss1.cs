/*
 * Moves a boss along a looping list of waypoints and, at fixed intervals, stops it to show a
 * warning, switch animation and fire eight bullets at spread-out random angles. Update counts
 * intervalTimer down only while the boss is moving and no pause is pending. When the timer runs
 * out, StopMovementRoutine clears isMoving for one second of warning plus playTime. It then
 * restores both flags so movement and the countdown resume.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GhostBoss1 : MonoBehaviour
{
    public Transform[] targets = new Transform[4];
    public float speed = 5f;
    public float intervalTime = 2f;
    public float playTime = 3f;
    public GameObject warning;
    public Transform launchPoint;
    public GameObject bulletPrefab;
    public float bulletSpeed = 10f;
    public Animator animator;
    public string[] animationStates = new string[3];
    public AudioClip pauseSound;
    public AudioClip bulletSound;

    private AudioSource audioSource;
    private int currentTargetIndex;
    private float intervalTimer;
    private bool isMoving = true;
    private bool isWaiting;

    void Start()
    {
        intervalTimer = intervalTime;
        audioSource = GetComponent<AudioSource>();
        if (audioSource == null)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
        }
    }

    void Update()
    {
        if (isMoving)
        {
            MoveTowardsTarget();

            if (!isWaiting)
            {
                intervalTimer -= Time.deltaTime;

                if (intervalTimer <= 0f)
                {
                    StartCoroutine(StopMovementRoutine());
                    intervalTimer = intervalTime;
                    // isWaiting stops a second routine from starting until StopMovementRoutine
                    // clears it at its end.
                    isWaiting = true;
                }
            }
        }
    }

    void MoveTowardsTarget()
    {
        transform.position = Vector3.MoveTowards(transform.position, targets[currentTargetIndex].position, speed * Time.deltaTime);

        // Exact equality works because MoveTowards returns the target position itself once it is
        // within reach. The index then wraps, for example from 3 back to 0 with four targets.
        if (transform.position == targets[currentTargetIndex].position)
        {
            currentTargetIndex = (currentTargetIndex + 1) % targets.Length;
        }
    }

    IEnumerator StopMovementRoutine()
    {
        isMoving = false;
        ChangeAnimationState();
        warning.SetActive(true);
        PlaySound(pauseSound);
        yield return new WaitForSeconds(1f);
        warning.SetActive(false);
        ActivateBullets();

        yield return new WaitForSeconds(playTime);

        isMoving = true;
        isWaiting = false;
    }

    void ActivateBullets()
    {
        PlaySound(bulletSound);
        List<float> randomAngles = new List<float>();

        // Draws angles until eight are at least 20 degrees from every other. The > 340 test covers
        // wrap-around: 5 and 350 differ by 345, which is only 15 degrees apart, so the draw is
        // rejected.
        while (randomAngles.Count < 8)
        {
            float angle = Random.Range(0f, 360f);
            bool valid = true;

            foreach (float existingAngle in randomAngles)
            {
                if (Mathf.Abs(angle - existingAngle) < 20f || Mathf.Abs(angle - existingAngle) > 340f)
                {
                    valid = false;
                    break;
                }
            }

            if (valid)
            {
                randomAngles.Add(angle);
            }
        }

        foreach (float angle in randomAngles)
        {
            GameObject bullet = Instantiate(bulletPrefab, launchPoint.position, Quaternion.Euler(0, 0, angle));
            Rigidbody2D rb = bullet.GetComponent<Rigidbody2D>();

            if (rb != null)
            {
                // transform.right is rotated by the spawn rotation's z angle, so each bullet flies
                // along the angle it was created with.
                rb.velocity = bullet.transform.right * bulletSpeed;
            }
        }
    }

    void ChangeAnimationState()
    {
        // From state [2] the boss plays [1] and then [0] after playTime; from any other state it
        // plays [1] and then [2]. Successive pauses therefore alternate the closing state.
        if (animator.GetCurrentAnimatorStateInfo(0).IsName(animationStates[2]))
        {
            animator.Play(animationStates[1]);
            StartCoroutine(PlayNextAnimation(animationStates[0]));
        }
        else
        {
            animator.Play(animationStates[1]); 
            StartCoroutine(PlayNextAnimation(animationStates[2]));
        }
    }

    IEnumerator PlayNextAnimation(string nextAnimation)
    {
        yield return new WaitForSeconds(playTime);
        animator.Play(nextAnimation);
        
    }

    void PlaySound(AudioClip clip)
    {
        // A missing clip or source is skipped without a sound.
        if (audioSource != null && clip != null)
        {
            audioSource.PlayOneShot(clip);
        }
    }
}

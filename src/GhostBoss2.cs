/*
 * Moves a boss along looping waypoints with two alternating attack patterns, and lets outside
 * callers pause it and count those pauses toward an event. Update plays a looping move sound while
 * the boss moves and starts StopMovementRoutine when intervalTimer expires. The routine checks the
 * animator state right after ChangeAnimationState to pick an attack. One attack gives a warning,
 * fires eight random-angle bullets and resets speed to speed1. The other spawns bulletPrefab2 at
 * each new launch point and switches to speed2. PauseMovement halts the boss for two seconds and
 * may add to pauseCount, which fires event1 on its fourth count.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

public class GhostBoss2 : MonoBehaviour
{
    public Transform[] targets = new Transform[4];
    public float speed1 = 5f;
    public float speed2 = 3f;
    public float intervalTime = 2f;
    public float playTime = 3f;
    public GameObject warning;
    public GameObject warning2;
    public Transform launchPoint;
    public GameObject bulletPrefab;
    public GameObject bulletPrefab2;
    public float bulletSpeed = 10f;
    public Transform[] launchPointsNew = new Transform[4];
    public Animator animator;
    public string[] animationStates = new string[3];
    public AudioClip pauseSound;
    public AudioClip bulletSound;
    public AudioClip moveSound;
    public UnityEvent event1;

    private AudioSource audioSource;
    private AudioSource oneShotAudioSource;
    private int currentTargetIndex;
    private float intervalTimer;
    private bool isMoving = true;
    private bool isWaiting;
    private bool isPaused;
    private int pauseCount;
    private float currentSpeed;
    /// <summary>
    /// The minimum number of seconds between two counted pauses.
    /// </summary>
    private float pauseCountCooldown = 1f; 
    /// <summary>
    /// Starts at -1 so the first counted pause passes the cooldown check.
    /// </summary>
    private float lastPauseCountTime = -1f; 
    private bool canIncreasePauseCount; 

    private void Start()
    {
        intervalTimer = intervalTime;
        audioSource = GetComponent<AudioSource>();
        if (audioSource == null)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
        }
        // This source loops the move sound. The separate source below plays the one-shot pause and
        // bullet clips.
        audioSource.loop = true;

        oneShotAudioSource = gameObject.AddComponent<AudioSource>();
        oneShotAudioSource.loop = false;

        if (event1 == null)
        {
            event1 = new UnityEvent();
        }

        currentSpeed = speed1;
    }

    private void Update()
    {
        if (isMoving && !isPaused)
        {
            // Restarts only when the source is silent or holds another clip, so the loop is not
            // restarted every frame.
            if (!audioSource.isPlaying || audioSource.clip != moveSound)
            {
                audioSource.clip = moveSound;
                audioSource.Play();
            }
            MoveTowardsTarget();

            if (!isWaiting)
            {
                intervalTimer -= Time.deltaTime;

                if (intervalTimer <= 0f)
                {
                    StartCoroutine(StopMovementRoutine());
                    intervalTimer = intervalTime;
                    isWaiting = true;
                }
            }
        }
        else
        {
            // Reached while paused or during an attack stop, so the move loop goes quiet whenever
            // the boss stands still.
            if (audioSource.isPlaying && audioSource.clip == moveSound)
            {
                audioSource.Stop();
            }
        }
    }

    public void PauseMovement()
    {
        StartCoroutine(PauseMovementRoutine());
    }

    private IEnumerator PauseMovementRoutine()
    {
        isPaused = true;
        isMoving = false;

        // isPaused and isMoving are both cleared for these two seconds, so Update neither moves
        // the boss nor runs the interval countdown.
        yield return new WaitForSeconds(2f);

        isPaused = false;
        isMoving = true;

        // A pause counts only when counting is allowed and the cooldown has passed since the last
        // counted pause. Example: with a 1 s cooldown, pauses ending at 10.0 s and 10.5 s count
        // once.
        if (canIncreasePauseCount && Time.time - lastPauseCountTime > pauseCountCooldown)
        {
            pauseCount++;
            lastPauseCountTime = Time.time;

            // event1 fires only on reaching exactly 4. Later pauses keep incrementing without
            // firing again until ResetPauseCount or Reset sets the count back to zero.
            if (pauseCount == 4)
            {
                event1.Invoke();
            }
        }
    }

    public void ResetPauseCount()
    {
        pauseCount = 0; 
    }

    public void Reset()
    {
        // Stopping every coroutine also halts a running pause, attack or pending animation switch,
        // so none of them can change the flags after the reset. canIncreasePauseCount and
        // lastPauseCountTime keep their values.
        StopAllCoroutines();

        currentTargetIndex = 0;
        intervalTimer = intervalTime;
        isMoving = true;
        isWaiting = false;
        isPaused = false;
        pauseCount = 0;
        currentSpeed = speed1;

        if (audioSource.isPlaying && audioSource.clip == moveSound)
        {
            audioSource.Stop();
        }
    }

    public void AllowCounting()
    {
        canIncreasePauseCount = true;
    }

    public void DisallowCounting()
    {
        canIncreasePauseCount = false;
    }

    void MoveTowardsTarget()
    {
        transform.position = Vector3.MoveTowards(transform.position, targets[currentTargetIndex].position, currentSpeed * Time.deltaTime);

        if (transform.position == targets[currentTargetIndex].position)
        {
            currentTargetIndex = (currentTargetIndex + 1) % targets.Length;
        }
    }

    IEnumerator StopMovementRoutine()
    {
        isMoving = false;
        ChangeAnimationState();

        // The animator state checked here decides the attack. The first branch uses the warning
        // object and spaced timing; the second plays only the sounds.
        if (animator.GetCurrentAnimatorStateInfo(0).IsName(animationStates[2]))
        {
            warning.SetActive(true);
            PlaySound(pauseSound);
            yield return new WaitForSeconds(1f);
            warning.SetActive(false);
            PlaySound(bulletSound);

            for (int i = 0; i < 8; i++)
            {
                // Each angle is an independent draw, so bullets in this pattern may bunch
                // together.
                InstantiateAndShoot(bulletPrefab, launchPoint.position, Random.Range(0f, 360f), true);
            }

            currentSpeed = speed1;
        }
        else
        {
            PlaySound(pauseSound);
            yield return new WaitForSeconds(1f);
            PlaySound(bulletSound);

            foreach (var point in launchPointsNew)
            {
                // Angle 0 with withVelocity false, so these bullets get no velocity from this
                // method.
                InstantiateAndShoot(bulletPrefab2, point.position, 0f, false);
            }

            currentSpeed = speed2;
        }

        yield return new WaitForSeconds(playTime);

        isMoving = true;
        isWaiting = false;
    }

    void InstantiateAndShoot(GameObject prefab, Vector3 position, float angle, bool withVelocity)
    {
        GameObject bullet = Instantiate(prefab, position, Quaternion.Euler(0, 0, angle));
        if (withVelocity)
        {
            Rigidbody2D rb = bullet.GetComponent<Rigidbody2D>();
            if (rb != null)
            {
                // Builds the unit direction from the angle: 90 degrees gives (0, 1), so the bullet
                // moves straight up at bulletSpeed.
                Vector2 direction = new Vector2(Mathf.Cos(angle * Mathf.Deg2Rad), Mathf.Sin(angle * Mathf.Deg2Rad));
                rb.velocity = direction * bulletSpeed;
            }
        }
    }

    void ChangeAnimationState()
    {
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
        if (oneShotAudioSource != null && clip != null)
        {
            oneShotAudioSource.PlayOneShot(clip);
        }
    }
}

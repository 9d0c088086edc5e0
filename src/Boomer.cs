/*
 * Drives an enemy that chases a tagged target and explodes near it. Each frame, Update looks up
 * the target. If the target is within detectionDistance with no obstacleLayers collider in
 * between, it chases with a looping sound and alert1. Losing sight or range fires event2. Reaching
 * explosionDistance fires event3 and starts ActivateBomb, which shows alert2 and two seconds later
 * activates the bomb for 0.3 seconds. isPaused and cooldownTime gate Update. StopRunning,
 * StartRunning and PauseRunning reset the shared alert, bomb and coroutine state.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

public class Boomer : MonoBehaviour
{
    public GameObject bomb; // 炸弹装置
    public string targetTag; // 追逐目标的标签
    public float chaseSpeed; // 角色的追逐速度
    public float delay; // 延时
    public float detectionDistance; // 检测距离
    public float explosionDistance; // 爆炸距离
    public LayerMask obstacleLayers; // 障碍物层
    public UnityEvent[] event1; // 生成事件
    public UnityEvent[] event2; // 回收事件
    public UnityEvent[] event3; // 接近目标时的事件
    public AudioClip chaseSound;  // 追逐时的音效
    public SpriteRenderer body; // 身体显示
    public GameObject alert1; // 警备1
    public GameObject alert2; // 警备2
    private GameObject target; // 追逐目标
    private bool isChasing; // 追逐状态
    private float cooldownTime; // 冷却时间
    private AudioSource audioSource;  // 音频源
    private bool isPaused; // 暂停状态
    private Vector2 lastPosition = Vector2.zero; // 上一帧的位置
    private Rigidbody2D rb;
    public BoxCollider2D bodyCollider;
    public UnityEvent[] event4; // 爆炸附带事件
    private Coroutine pauseCoroutine;

    void Start()
    {
        // StopRunning and PauseRunning call audioSource.Stop, so they need Start to have run
        // first.
        audioSource = gameObject.AddComponent<AudioSource>();
        audioSource.clip = chaseSound;
        audioSource.loop = true;
        audioSource.playOnAwake = false;
        bomb.SetActive(false); // 游戏开始时关闭炸弹
        alert1.SetActive(false);
        alert2.SetActive(false);
        rb = GetComponent<Rigidbody2D>();
        StartCoroutine(EnsureColliderNotTrigger());
        lastPosition = transform.position; // 初始化位置
    }

    IEnumerator EnsureColliderNotTrigger()
    {
        yield return new WaitForSeconds(1f); // 等待1秒，确保所有碰撞器已初始化
        var boxCollider = GetComponent<BoxCollider2D>();
        if (boxCollider != null)
        {
            boxCollider.isTrigger = false; // 确保碰撞器不是触发器
        }
    }

    void Update()
    {
        // For example, with delay 3 and a trigger at time 10, Update stays idle until 13.
        // ActivateBomb then resets cooldownTime at 12, which pushes the idle period to 15.
        if (isPaused || Time.time < cooldownTime)
        {
            return;
        }

        target = GameObject.FindGameObjectWithTag(targetTag);
        if (target == null)
        {
            return;
        }

        float distanceToTarget = Vector2.Distance(transform.position, target.transform.position);
        // Linecast hits any obstacleLayers collider between the two points, and a hit converts to
        // true.
        bool isBlocked = Physics2D.Linecast(transform.position, target.transform.position, obstacleLayers);

        // 在检测到玩家的时候触发事件
        if (!isBlocked && distanceToTarget <= detectionDistance)
        {
            // event1 fires only on the transition into chasing, not on every frame the target
            // stays visible.
            if (!isChasing)
            {
                foreach (UnityEvent ev in event1)
                {
                    ev.Invoke();
                }
            }
            isChasing = true;
            if (!audioSource.isPlaying)
            {
                audioSource.Play();
            }
            alert1.SetActive(true);
        }

        // This block runs in the same frame that chasing begins, so a target already inside
        // explosionDistance triggers the bomb at once.
        if (isChasing)
        {
            if (isBlocked || distanceToTarget > detectionDistance)
            {
                isChasing = false;
                foreach (UnityEvent ev in event2)
                {
                    ev.Invoke();
                }
                audioSource.Stop();
                alert1.SetActive(false);
            }
            else if (distanceToTarget <= explosionDistance)
            {
                // 当玩家接近到一定距离时执行的事件
                foreach (UnityEvent ev in event3)
                {
                    ev.Invoke();
                }
                StartCoroutine(ActivateBomb());
                isChasing = false;
                cooldownTime = Time.time + delay;
                audioSource.Stop();
                alert1.SetActive(false);
            }
            else
            {
                Vector2 targetPosition = target.transform.position;
                // MoveTowards never overshoots the target. The transform is moved directly, not
                // through rb.
                transform.position = Vector2.MoveTowards(transform.position, targetPosition, chaseSpeed * Time.deltaTime);

                // 处理移动方向翻转
                if (transform.position.x > lastPosition.x)
                {
                    body.flipX = true; // 当向右移动时翻转
                }
                else if (transform.position.x < lastPosition.x)
                {
                    body.flipX = false; // 当向左移动时恢复原样
                }

                lastPosition = transform.position; // 更新上一帧的位置
            }
        }
    }

    IEnumerator ActivateBomb()
    {
        alert2.SetActive(true);
        yield return new WaitForSeconds(2f);

        if (!gameObject.activeSelf)
        {
            alert2.SetActive(false); // 如果对象被回收，则取消显示alert2
            yield break;
        }

        bomb.SetActive(true);
        foreach (UnityEvent ev in event4) // 执行爆炸附带事件
        {
            ev.Invoke();
        }
        cooldownTime = Time.time + delay;

        yield return new WaitForSeconds(0.3f);

        bomb.SetActive(false);
        alert2.SetActive(false);
    }

    public void StopRunning()
    {
        isChasing = false;
        alert1.SetActive(false);
        alert2.SetActive(false);
        audioSource.Stop();
        bomb.SetActive(false);
        // StopAllCoroutines also ends ActivateBomb and any pending ResumeAfterDelay.
        StopAllCoroutines(); // 确保所有相关的协程都被停止
        foreach (UnityEvent ev in event2) // 当boomer回收时，触发event2事件
        {
            ev.Invoke();
        }
        if (pauseCoroutine != null)
        {
            StopCoroutine(pauseCoroutine);
            pauseCoroutine = null;
        }
    }

    public void StartRunning()
    {
        isPaused = false;
        isChasing = false;
        alert1.SetActive(false);
        alert2.SetActive(false);
        bomb.SetActive(false); // 关闭炸弹
        StopAllCoroutines(); // 确保所有相关的协程都被停止
        if (pauseCoroutine != null)
        {
            StopCoroutine(pauseCoroutine);
            pauseCoroutine = null;
        }
    }

    public void PauseRunning()
    {
        if (!isPaused)
        {
            isPaused = true;
            // StopRunning stops every coroutine, so the resume timer must be started after it.
            // Calling this again while paused restarts the two-second timer.
            StopRunning();
            if (pauseCoroutine != null)
            {
                StopCoroutine(pauseCoroutine); // 停止之前的协程
            }
            pauseCoroutine = StartCoroutine(ResumeAfterDelay());
        }
        else
        {
            if (pauseCoroutine != null)
            {
                StopCoroutine(pauseCoroutine); // 停止之前的协程
            }
            pauseCoroutine = StartCoroutine(ResumeAfterDelay());
        }
    }

    IEnumerator ResumeAfterDelay()
    {
        yield return new WaitForSeconds(2f);
        isPaused = false;
        StartRunning();
        pauseCoroutine = null;
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        // Clears any Rigidbody2D velocity when leaving a Wind-layer trigger. Chasing moves the
        // transform directly, so this affects only physics-driven motion.
        if (other.gameObject.layer == LayerMask.NameToLayer("Wind"))
        {
            // 离开风区时停止移动
            rb.velocity = Vector2.zero;
        }
    }
}

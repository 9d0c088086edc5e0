/*
 * Runs an escape sequence along Points when scared. Scare fires Event1, and one second later
 * TriggerEvent2AndMoveObject fires Event2 and shows RunningObjects before MoveObject walks this
 * transform through each point in order. On the way it flips Body toward the direction of travel
 * and, when progress stalls, fires BlockedEvent and slows to speed 1. The run ends either at the
 * last point, which hides the objects and fires Event3, or through Stop or RunAwayMethod, which
 * fire Event3 or Event4. Pause freezes movement for PauseDuration and then resumes toward the same
 * point; the Scared, stopCalled and isPaused flags coordinate these entry points.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

public class RunAway : MonoBehaviour
{
    public Transform[] Points = new Transform[4]; // 存储四个点
    public GameObject[] RunningObjects; // 存储要执行跑动动画的物体
    public float Speed; // 物体移动的速度
    public float PauseDuration = 2f; // 暂停的持续时间
    private float blockCheckTime = 0.25f; //阻挡检测的频率
    public bool Scared; // 标记是否被吓到
    public SpriteRenderer Body; // 指定需要改变的SpriteRenderer

    public UnityEvent Event1; // 第一个事件
    public UnityEvent Event2; // 第二个事件
    public UnityEvent Event3; // 第三个事件
    public UnityEvent Event4; // 第四个事件

    private Coroutine moveCoroutine; // 协程变量
    private Coroutine triggerEventCoroutine; // 协程变量
    /// <summary>
    /// Set by Stop and RunAwayMethod so that Scare ignores later calls; it is cleared only by Reset
    /// or when MoveObject passes the last point.
    /// </summary>
    private bool stopCalled = false; // 标记Stop方法是否已被调用
    private Vector3 pausedPosition; // 记录暂停时的位置
    private float pausedSpeed; // 记录暂停时的速度
    /// <summary>
    /// Index of the next point to head for; MoveObject updates it after each point is reached and
    /// Pause copies pointIndex into it, so a resumed run continues toward the same point.
    /// </summary>
    private int pausedPointIndex; // 记录暂停时的点的索引

    public UnityEvent BlockedEvent; // 被阻挡时触发的事件

    private Vector3 lastPosition;
    private float lastCheckTime;
    /// <summary>
    /// While this is true, TriggerEvent2AndMoveObject holds back the start of movement;
    /// ResumeAfterPause clears it.
    /// </summary>
    private bool isPaused = false; // 标记是否是暂停状态
    private int pointIndex; // 当前点的索引

    /// <summary>
    /// MoveObject takes each step's elapsed time from this field instead of Time.deltaTime, so
    /// resetting it after a pause keeps the paused seconds out of the next step.
    /// </summary>
    private float lastMoveTime; // 记录上次移动的时间

    void Start()
    {
        // 隐藏目标物体
        foreach (GameObject obj in RunningObjects)
        {
            obj.SetActive(false);
        }
    }

    // 被吓到的动画
    public void Scare()
    {
        if (Scared || stopCalled)
            return; // 如果Scared已经为真或者Stop方法已被调用，则返回

        Scared = true; // 设置"被吓到"状态为真

        // 调用第一个事件
        Event1.Invoke();

        // 启动协程
        triggerEventCoroutine = StartCoroutine(TriggerEvent2AndMoveObject());
    }

    /// <summary>
    /// Cancels a pending or running escape and fires Event3. stopCalled stays set, so Scare does
    /// nothing until Reset is called.
    /// </summary>
    public void Stop()
    {
        stopCalled = true; // 标记Stop方法已被调用

        // 停止协程
        if (moveCoroutine != null)
        {
            StopCoroutine(moveCoroutine);
            moveCoroutine = null;
        }

        if (triggerEventCoroutine != null)
        {
            StopCoroutine(triggerEventCoroutine);
            triggerEventCoroutine = null;
        }

        // 隐藏目标物体
        foreach (GameObject obj in RunningObjects)
        {
            obj.SetActive(false);
        }

        Scared = false; // 停止
        Body.flipX = false; // 设置朝向标志为假

        Event3.Invoke();
    }

    /// <summary>
    /// Does the same teardown as Stop but fires Event4 instead of Event3.
    /// </summary>
    public void RunAwayMethod()
    {
        stopCalled = true; // 标记Stop方法已被调用

        // 停止协程
        if (moveCoroutine != null)
        {
            StopCoroutine(moveCoroutine);
            moveCoroutine = null;
        }

        if (triggerEventCoroutine != null)
        {
            StopCoroutine(triggerEventCoroutine);
            triggerEventCoroutine = null;
        }

        // 隐藏目标物体
        foreach (GameObject obj in RunningObjects)
        {
            obj.SetActive(false);
        }

        Scared = false; // 停止
        Body.flipX = false; // 设置朝向标志为假

        Event4.Invoke();
    }

    /// <summary>
    /// Each call starts its own ResumeAfterPause, and the earliest one to finish restarts movement.
    /// Example: with PauseDuration 2, calls at 0 s and 1 s resume movement at 2 s, and the later
    /// timer then finds moveCoroutine set and does nothing.
    /// </summary>
    public void Pause()
    {
        isPaused = true; // 标记为暂停状态

        // 记录当前的状态
        if (moveCoroutine != null)
        {
            StopCoroutine(moveCoroutine);
            moveCoroutine = null;
        }

        pausedPosition = transform.position;
        pausedSpeed = Speed;
        pausedPointIndex = pointIndex;

        StartCoroutine(ResumeAfterPause());
    }

    private IEnumerator ResumeAfterPause()
    {
        yield return new WaitForSeconds(PauseDuration);

        // 继续移动
        isPaused = false;
        lastMoveTime = Time.time; // 更新上次移动的时间
        // Resumes toward the saved point only while still scared, so a Stop during the pause ends
        // the run, and only once the run has started: a pending TriggerEvent2AndMoveObject starts
        // it itself.
        if (moveCoroutine == null && triggerEventCoroutine == null && Scared)
        {
            moveCoroutine = StartCoroutine(MoveObject(pausedPointIndex, Speed));
        }
    }

    /// <summary>
    /// Clears the scared, stop and pause flags so Scare can start a new run; it stops no running
    /// coroutine.
    /// </summary>
    public void Reset()
    {
        Scared = false;
        stopCalled = false;
        isPaused = false;

        if (Scared && moveCoroutine == null)
        {
            moveCoroutine = StartCoroutine(MoveObject(pausedPointIndex, Speed));
        }
    }

    /// <summary>
    /// Only hides RunningObjects and leaves coroutines and flags as they are.
    /// </summary>
    public void Die()
    {
        // 隐藏目标物体
        foreach (GameObject obj in RunningObjects)
        {
            obj.SetActive(false);
        }
    }

    /// <summary>
    /// Started by Scare. If a Pause happens during the one-second wait, this coroutine keeps
    /// running and waits at WaitUntil until the pause ends.
    /// </summary>
    IEnumerator TriggerEvent2AndMoveObject()
    {
        yield return new WaitForSeconds(1f);

        // 调用第二个事件
        Event2.Invoke();

        // 显示目标物体
        foreach (GameObject obj in RunningObjects)
        {
            obj.SetActive(true);
        }

        // 等待暂停结束
        yield return new WaitUntil(() => !isPaused);

        // 开始移动物体
        triggerEventCoroutine = null;
        // The handle is cleared before MoveObject starts so that ResumeAfterPause can tell the run
        // has already begun.
        moveCoroutine = StartCoroutine(MoveObject(0, Speed));
    }

    /// <summary>
    /// Moves one step per frame. After the last point it hides RunningObjects, fires Event3 and
    /// clears Scared and stopCalled.
    /// </summary>
    IEnumerator MoveObject(int startPointIndex, float speed)
    {
        pointIndex = startPointIndex; // 从指定的索引开始移动
        lastPosition = transform.position;
        lastCheckTime = Time.time;
        lastMoveTime = Time.time; // 初始化上次移动的时间
        // Starting at -1.5 lets the very first block check fire BlockedEvent, because Time.time is
        // then already above -1.5 + 1.5.
        float lastBlockedEventTime = -1.5f; // 上次触发BlockedEvent的时间
        // Kept so speed can return to its starting value after a block has slowed it to 1.
        float originalSpeed = speed;

        do
        {
            // 计算移动方向
            Vector3 direction = (Points[pointIndex].position - transform.position).normalized;

            // A point counts as reached within 0.1 units (squared distance 0.01). The direction,
            // and with it the flip, is computed once per point.
            while ((transform.position - Points[pointIndex].position).sqrMagnitude > 0.01f)
            {
                // 基于帧率变化计算增量
                float deltaTime = Time.time - lastMoveTime;
                // Example: speed 5 with 0.02 s since the last step moves 0.1 units; MoveTowards
                // never overshoots the point.
                transform.position = Vector3.MoveTowards(transform.position, Points[pointIndex].position, speed * deltaTime);
                lastMoveTime = Time.time; // 更新上次移动的时间

                // 根据移动方向设置SpriteRenderer的flipX属性
                Body.flipX = direction.x < 0;

                // 每隔blockCheckTime检测一次物体是否被阻挡
                if ((Time.time > (lastCheckTime + blockCheckTime)))
                {
                    // 物体被阻挡
                    if ((Vector3.Distance(transform.position, lastPosition) < 1f) && Time.time > lastBlockedEventTime + 1.5f && moveCoroutine != null)
                    {
                        // A check runs every 0.25 s. With Speed 5 about 1.25 units are expected,
                        // so covering under 1 unit counts as blocked, at most once per 1.5 s. At
                        // speed 1 an unobstructed check covers about 0.25 units, which is at least
                        // 0.22, so the original speed comes back at the next check.
                        BlockedEvent.Invoke(); // 触发BlockedEvent
                        speed = 1f; // 前进速度变慢
                        lastBlockedEventTime = Time.time;
                    }
                    // 物体未被阻挡
                    else if (Vector3.Distance(transform.position, lastPosition) >= 0.22)
                    {
                        speed = originalSpeed; // 物体能够移动，将速度设置为原来的速度
                    }
                    // The reference position and time are refreshed after every check, whether or
                    // not it counted as blocked.
                    lastPosition = transform.position;
                    lastCheckTime = Time.time;
                }

                yield return null;
            }

            pointIndex++; // 更新点的索引

            // 保存当前的点的索引
            pausedPointIndex = pointIndex;
        } while (pointIndex != Points.Length);

        // 隐藏目标物体
        foreach (GameObject obj in RunningObjects)
        {
            obj.SetActive(false);
        }

        // Stop also fires Event3, so Event3 marks the end of a run either way.
        Event3.Invoke();

        Scared = false;
        stopCalled = false;
    }
}

/*
 * Patrols back and forth between point1 and point2 and, while checking, watches for the object
 * tagged targetTag. When that object is within distance and no collider on obstacleLayers lies
 * between them, checking stops. After cooldownTime it fires event1 and shows the warning.
 * Event2Sequence then waits warningTime, halts movement and fires event2, waits killingTime, fires
 * event3, resumes movement, and re-enables checking 0.2 seconds later. OnEnable starts the watch
 * loop. OnDisable stops it and any running sequence, fires event3, and starts ResumeAfterDelay.
 */
using UnityEngine;
using UnityEngine.Events;

public class FunnyMonk : MonoBehaviour
{
    public Vector2 point1; // MovementA点
    public Vector2 point2; // MovementB点
    public float speed;    // 移动速度
    public float cooldownTime; //背身前等待时间
    public float warningTime; //警告时间
    public float killingTime; //偷袭时间
    public string targetTag; // 目标物体的标签
    public LayerMask obstacleLayers; // 遮挡层级
    public float distance; // 距离阈值
    public UnityEvent event1; // 事件1
    public UnityEvent event2; // 事件2
    public UnityEvent event3; // 事件3

    public GameObject warningIndicator; // 感叹号预制件引用

    private Vector2 currentTarget; // 当前移动目标点
    private Vector2 previousTarget; // 上一个目标点
    private Coroutine checkTargetCoroutine; // 目标检测协程引用
    private Coroutine eventCoroutine; // 事件处理协程引用

    private bool isMoving = true; // 是否继续移动的标志
    private bool isChecking = true; // 是否检测目标的标志

    private void Start()
    {
        transform.position = point1; // 将游戏物体移动到MovementA点
        currentTarget = point2;
        previousTarget = point1;

        warningIndicator.SetActive(false); // 隐藏感叹号预制件
    }

    private void Update()
    {
        if (isMoving)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, currentTarget, step);

            // Exact equality works because MoveTowards lands exactly on the target once the step
            // covers the remaining distance. The two points are then swapped, so the next frame
            // heads back.
            if ((Vector2)transform.position == currentTarget)
            {
                Vector2 temp = currentTarget;
                currentTarget = previousTarget;
                previousTarget = temp;
            }
        }
    }

    private System.Collections.IEnumerator CheckTargetAndTriggerEvents()
    {
        while (true)
        {
            if (isChecking)
            {
                // The tag lookup runs every frame while checking, and only the single object it
                // returns is tested.
                GameObject targetObject = GameObject.FindGameObjectWithTag(targetTag);
                if (targetObject != null && Vector2.Distance(transform.position, targetObject.transform.position) < distance)
                {
                    RaycastHit2D hit = Physics2D.Linecast(transform.position, targetObject.transform.position, obstacleLayers);
                    if (hit.collider == null)
                    {
                        // Clearing isChecking before the wait keeps this loop from triggering
                        // again until Event2Sequence sets it back.
                        isChecking = false;
                        // Movement continues during cooldownTime, and the target is not re-tested
                        // afterwards, so the events fire even if it has since moved away or behind
                        // an obstacle.
                        yield return new WaitForSeconds(cooldownTime);
                        // 触发事件1
                        event1.Invoke();
                        warningIndicator.SetActive(true); // 显示感叹号预制件

                        eventCoroutine = StartCoroutine(Event2Sequence());
                    }
                }
            }

            yield return null;
        }
    }

    private System.Collections.IEnumerator Event2Sequence()
    {
        yield return new WaitForSeconds(warningTime);
        isMoving = false;
        event2.Invoke();
        warningIndicator.SetActive(false); // 关闭感叹号预制件

        yield return new WaitForSeconds(killingTime);

        event3.Invoke();
        isMoving = true;
        yield return new WaitForSeconds(0.2f); // 延迟0.2秒
        // The 0.2-second gap keeps detection off briefly after movement resumes.
        isChecking = true;
    }

    public void PauseRunning()
    {
        StopCoroutine(checkTargetCoroutine);
        if (eventCoroutine != null)
        {
            StopCoroutine(eventCoroutine);
        }
        // Both patrol and detection stop here. isChecking is left unchanged, but it has no effect
        // until StartRunning starts a new watch loop and sets it again.
        isMoving = false;

        // 关闭感叹号
        warningIndicator.SetActive(false);

        // 执行背身事件
        event3.Invoke();

        // 延迟2秒后恢复整个流程
        StartCoroutine(ResumeAfterDelay());
    }

    public void StartRunning()
    {
        isMoving = true;
        isChecking = true;

        // 确保感叹号关闭
        warningIndicator.SetActive(false);

        // checkTargetCoroutine holds only the loop started by the latest call. PauseRunning stops
        // that loop.
        checkTargetCoroutine = StartCoroutine(CheckTargetAndTriggerEvents());
    }

    private System.Collections.IEnumerator ResumeAfterDelay()
    {
        yield return new WaitForSeconds(2f); // 延迟2秒
        StartRunning();
    }

    private void OnEnable()
    {
        StartRunning();
    }

    private void OnDisable()
    {
        PauseRunning();
    }
}

/*
 * Moves the object to the next entry of targetPoints on each ScareAway call, playing animation,
 * sound and an effect during the move. ScareAway starts the MoveToTarget coroutine and advances
 * the index. The coroutine plays animationStates[1], waits 0.5 seconds, plays animationStates[2],
 * then turns on the sound and effect. It faces the target, moves there, and ends with
 * animationStates[0], so that array needs at least three entries.
 */
using UnityEngine;

public class RunAwayScript : MonoBehaviour
{
    public GameObject[] targetPoints; // 目标点
    public float speed; // 移动速度
    public AudioClip runningSound; // 跑步声音
    public GameObject runningEffect; // 跑步特效
    public Animator animator; // 动画控制器
    public string[] animationStates; // 动画状态名称数组
    public  SpriteRenderer body; // 身体朝向
    private AudioSource audioSource; // 音频源
    private int currentTargetIndex = 0; // 记录当前目标点的索引

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    // 跑走并关闭特效，然后播放动画

    public void ScareAway()
    {
        // With an empty targetPoints array nothing happens.
        if (currentTargetIndex < targetPoints.Length)
        {
            StartCoroutine(MoveToTarget(targetPoints[currentTargetIndex]));
            // The index stops at the last element, so later calls send the object to the last
            // point again.
            if (currentTargetIndex < targetPoints.Length - 1)
            {
                currentTargetIndex++;
            }
        }
    }

    // 平滑移动到目标点
    private System.Collections.IEnumerator MoveToTarget(GameObject target)
    {
       
        // 播放起飞
        animator.Play(animationStates[1]);
        // 等待起飞动画完成
        yield return new WaitForSeconds(0.5f);
        // 播放飞行动画
        animator.Play(animationStates[2]);

        audioSource.clip = runningSound;
        audioSource.Play();

        runningEffect.SetActive(true);

        // 根据目标位置设置身体的方向
        if (target.transform.position.x < transform.position.x)
        {
            // flipX is true when the target lies to the left.
            body.flipX = true;
        }
        else
        {
            body.flipX = false;
        }

        // 移动到目标点
        while (Vector3.Distance(transform.position, target.transform.position) > 0.01f)
        {
            // MoveToTarget ends only once the distance drops to 0.01 or less, so a speed of zero
            // never finishes the move.
            transform.position = Vector3.MoveTowards(transform.position, target.transform.position, speed * Time.deltaTime);
            yield return null;
        }
        // 停止跑步声音
        audioSource.Stop();
        runningEffect.SetActive(false);
        // 播放站立动画
        animator.Play(animationStates[0]);
    }
}

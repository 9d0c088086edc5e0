/*
 * Runs a three-state cycle each frame. The character is idle until Space is pressed, then dances
 * for a timed period with its velocity zeroed and its Collider disabled, then waits through a
 * three-second cooldown. The else-if chain means Space is ignored during both the dance and the
 * cooldown.
 */
using UnityEngine;

public class DanceController : MonoBehaviour
{
    public Animator animator;   // 引用动画控制器
    public float danceDuration = 3f;  // 跳舞动画持续时间
    private bool isDancing = false;   // 跟踪是否正在跳舞
    private bool isCooldown = false;  // 跟踪是否处于冷却时间
    private float cooldownTimer = 0f; // 冷却计时器

    void Update()
    {
        // 如果正在跳舞，执行停止角色并播放跳舞动画
        if (isDancing)
        {
            GetComponent<Rigidbody>().velocity = Vector3.zero; // 停止角色在 X 和 Y 方向的速度
            GetComponent<Collider>().enabled = false; // 禁用碰撞器
            animator.SetBool("isWalking", true);  // 播放跳舞动画
            danceDuration -= Time.deltaTime;      // 逐渐减少跳舞时间
            if (danceDuration <= 0)
            {
                isDancing = false;  // 结束跳舞
                // The countdown is restored to 3 seconds here, so an Inspector value of
                // danceDuration only sets the length of the first dance.
                danceDuration = 3f; // 重置跳舞时间
                GetComponent<Collider>().enabled = true; // 启用碰撞器
                animator.SetBool("isWalking", false); // 停止跳舞
                isCooldown = true;  // 进入冷却时间
            }
        }
        // 如果处于冷却时间，计时器开始计数
        else if (isCooldown)
        {
            cooldownTimer += Time.deltaTime;
            if (cooldownTimer >= 3f)  // 冷却时间 3 秒
            {
                isCooldown = false;  // 结束冷却时间
                cooldownTimer = 0f;  // 重置计时器
            }
        }
        // 检查是否按下了跳舞按键（空格键）且不在冷却时间内
        else if (Input.GetKeyDown(KeyCode.Space))
        {
            isDancing = true;  // 开始跳舞
        }
    }
}

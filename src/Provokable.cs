/*
 * Rotates the 舞者 object in one of several ways. While 自动舞蹈 is set, it sways continuously.
 * Otherwise, once Provoke is called, it runs a timed effect chosen by 舞技 and 是否劈叉: a spin, a sway,
 * or repeated 180-degree Y flips. Provoke zeroes the timers and the Rigidbody2D velocity, Update
 * advances timeSinceProvoked each frame, and ReturnToNormal ends the effect after provokeDuration.
 * Start must run before Provoke, since rb is fetched there.
 */
using UnityEngine;

public class Provokable : MonoBehaviour
{
    private bool isProvoked = false;
    public float provokeDuration = 3f;
    /// <summary>
    /// Infinity marks that no effect is running, and ReturnToNormal restores it.
    /// </summary>
    private float timeSinceProvoked = Mathf.Infinity;
    private float flipTimer = 0f;
    private Rigidbody2D rb;
    public bool 舞技;
    public bool 是否劈叉;
    public bool 自动舞蹈;
    public GameObject 舞者;

    private void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    private void Update()
    {
        // Checked first and returns early, so while 自动舞蹈 is set no provoked effect runs and its
        // timer stays frozen.
        if (自动舞蹈){
            float swaySpeed = 60f; // 摇摆速度
            舞者.transform.rotation = Quaternion.Euler(0f, 0f, Mathf.PingPong(Time.time * swaySpeed, 30f) - 15f); // 摇摆到左右15度
            return;
        }
        if (isProvoked){
            if (舞技){
                // 2160 degrees is six full turns spread over provokeDuration, for example 720
                // degrees per second at the default 3 seconds.
                float spinSpeed = 2160f / provokeDuration; // 计算每秒旋转的角度
                舞者.transform.Rotate(0f, 0f, spinSpeed * Time.deltaTime); // 旋转
                timeSinceProvoked+=Time.deltaTime;
                // Unlike the other branches, the spin does not reset the rotation when it ends.
                if (timeSinceProvoked >= provokeDuration){
                    ReturnToNormal();
                }
                return;
            }
            if (是否劈叉){
                float swaySpeed = 360f; // 摇摆速度
                // PingPong over 0 to 90 minus 45 gives an angle from -45 to 45, and one
                // side-to-side pass takes 0.25 seconds at 360 degrees per second.
                舞者.transform.rotation = Quaternion.Euler(0f, 0f, Mathf.PingPong(timeSinceProvoked * swaySpeed, 90f) - 45f); // 摇摆到左右45度
                timeSinceProvoked+=Time.deltaTime;
                if (timeSinceProvoked >= provokeDuration){
                    舞者.transform.rotation = Quaternion.Euler(0f, 0f, 0f); // 恢复到原来的角度
                    ReturnToNormal();
                }
                return;
            }
            float flipInterval = 0.5f; // 翻转间隔时间
            // flipTimer starts at 0 and is checked before it is incremented, so the first flip
            // comes about 0.5 seconds in.
            if (flipTimer >= flipInterval){
                FlipY();
                flipTimer = 0f;
            }
            flipTimer += Time.deltaTime;
            timeSinceProvoked += Time.deltaTime;

            if (timeSinceProvoked >= provokeDuration){
                // Resetting the rotation here keeps an odd number of flips from leaving the object
                // mirrored.
                舞者.transform.rotation = Quaternion.Euler(0f, 0f, 0f); // 恢复到原来的角度
                ReturnToNormal();
                return;
            }
        }
    }
    private void FlipY()
    {
        舞者.transform.Rotate(0f, 180f, 0f); // 绕Y轴旋转180度
    }
    private void ReturnToNormal()
    {
        isProvoked = false;
        timeSinceProvoked = Mathf.Infinity;
        rb.velocity = Vector2.zero;
    }

    public void Provoke()
    {
        // Calling Provoke during an effect restarts it from zero.
        isProvoked = true;
        timeSinceProvoked = 0f;
        flipTimer = 0f;
        StopMoving();
    }
    private void StopMoving()
    {
        rb.velocity = Vector2.zero;
    }
}

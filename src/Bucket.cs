using System.Collections;
using UnityEngine;
using UnityEngine.Events;

public class Bucket : MonoBehaviour
{
    public GameObject collisionDamage;  // 滚水桶的碰撞体
    public Vector3 endPoint;  // 滚水桶滚动的终点坐标
    public float speed;  // 滚水桶滚动的速度
    public UnityEvent endPointEvents;  // 滚到终点时触发的事件
    public AudioClip rollingSound;  // 水滚动的音频
    public string animation1; // 未活化动画名称
    public string animation2; // 滚动动画名称
    public string animation3; // 滚水动画名称
    private AudioSource audioSource;  // 维持音频播放的音频源
    private bool isRolling;  // 滚动状态
    private Vector3 originalPosition;  // 滚水桶的初始位置
    private Animator animator;
    private Coroutine rollingCoroutine; // 正在运行的滚动协程

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        animator = GetComponent<Animator>();
        if (audioSource == null)
            audioSource = gameObject.AddComponent<AudioSource>();

        audioSource.clip = rollingSound;
        audioSource.loop = true;

        originalPosition = transform.position;
    }

    public void Roll()
    {
        // Calls made while the bucket is already rolling are ignored.
        if (!isRolling)
        {
            rollingCoroutine = StartCoroutine(Rolling());
        }
    }

    IEnumerator Rolling()
    {
        isRolling = true;
        collisionDamage.SetActive(true);  // 启用碰撞体
        audioSource.Play();  // 播放滚动音频
        animator.Play(animation2); //开始滚动动画

        // Moves toward endPoint in world space; a speed of zero or less never arrives and the loop
        // never ends.
        while (Vector3.Distance(transform.position, endPoint) > 0.01f)  // 循环直到滚水桶接近终点
        {
            transform.position = Vector3.MoveTowards(transform.position, endPoint, speed * Time.deltaTime);
            yield return null;
        }

        audioSource.Stop();  // 停止滚动音频
        collisionDamage.SetActive(false);  // 禁用碰撞体
        endPointEvents.Invoke();
        animator.Play(animation3);//滚水动画
        isRolling = false; // Reset rolling flag
    }

    /// <summary>
    /// Named Reset, so Unity's editor also calls it when the component is reset; before Start has
    /// set the fields there is nothing to reset.
    /// </summary>
    public void Reset()
    {
        if (audioSource == null)
            return;
        if (isRolling)
        {
            if (rollingCoroutine != null)
                StopCoroutine(rollingCoroutine);
            isRolling = false;
        }
        transform.position = originalPosition;  // 回到初始位置
        audioSource.Stop();  // 停止滚动音频
        collisionDamage.SetActive(false);  // 禁用碰撞体
        animator.Play(animation1); //未活化动画
    }

    public void EmergencyStop()
    {
        if (isRolling)
        {
            if (rollingCoroutine != null)
                StopCoroutine(rollingCoroutine);
            isRolling = false;
        }
        audioSource.Stop();  // 停止滚动音频
        collisionDamage.SetActive(false);  // 禁用碰撞体
        // Unlike Reset, this still fires the end events and plays the splash animation at the
        // current position.
        endPointEvents.Invoke();
        animator.Play(animation3); // 滚水动画
    }
}

/*
 * Plays one of two resting animations and, on Turn, swaps to the other through animation2 as a
 * 0.3-second transition. 反向 picks the starting state: animation3 when set, otherwise animation1.
 * ResetToInitialAnimation jumps straight back to that state.
 */
using UnityEngine;

public class FanAnimatorController : MonoBehaviour
{
    public string animation1 = "动画1"; // 第一个动画
    public string animation2 = "动画2"; // 第二个动画
    public string animation3 = "动画3"; // 第三个动画
    public bool 反向;

    private Animator animator; // Animator 组件引用
    private string initialAnimation; // 初始动画

    private void Start()
    {
        animator = GetComponent<Animator>(); // 获取 Animator 组件引用
        initialAnimation = 反向 ? animation3 : animation1; // 保存初始动画
        animator.Play(initialAnimation); // 播放初始动画
    }

    // 方法：播放动画切换动画
    public void Turn()
    {
        // Both branches map the same way: from animation1 it goes through animation2 to
        // animation3, and from animation3 through animation2 back to animation1. While animation2
        // is the current layer 0 state neither test matches, so a call during the transition does
        // nothing.
        if (反向)
        {
            if (animator.GetCurrentAnimatorStateInfo(0).IsName(animation3))
            {
                StartCoroutine(PlayAnimationSequence(animation2, animation1));
            }
            else if (animator.GetCurrentAnimatorStateInfo(0).IsName(animation1))
            {
                StartCoroutine(PlayAnimationSequence(animation2, animation3));
            }
        }
        else
        {
            if (animator.GetCurrentAnimatorStateInfo(0).IsName(animation1))
            {
                StartCoroutine(PlayAnimationSequence(animation2, animation3));
            }
            else if (animator.GetCurrentAnimatorStateInfo(0).IsName(animation3))
            {
                StartCoroutine(PlayAnimationSequence(animation2, animation1));
            }
        }
    }

    // 协程：依次播放动画序列
    private System.Collections.IEnumerator PlayAnimationSequence(string transitionAnimation, string targetAnimation)
    {
        animator.Play(transitionAnimation); // 播放过渡动画

        // The wait is a fixed 0.3 seconds, not tied to the clip length. A ResetToInitialAnimation
        // call during the wait does not stop this coroutine, so the target animation still plays
        // once the wait ends.
        yield return new WaitForSeconds(0.3f); // 等待过渡动画播放完成

        animator.Play(targetAnimation); // 播放目标动画
    }

    public void ResetToInitialAnimation()
    {
        // 将动画切换回初始动画
        animator.Play(initialAnimation);
    }
}

/*
 * Alternates the animator between two sequences on each Activate call, tracked by isActive.
 */
using UnityEngine;

public class TelescopeAnimationController : MonoBehaviour
{
    public Animator animator;
    public string animation1;
    public string animation2;
    public string animation3;
    public string animation4;
    private bool isActive;

    public void Activate()
    {
        // From the active state it plays animation4 and then animation1 half a second later;
        // otherwise it plays animation2 and then animation3.
        if (isActive)
        {
            animator.Play(animation4);
            // Invoke finds the method by its name string, so renaming PlayAnimation1 or
            // PlayAnimation3 breaks the delayed step.
            Invoke("PlayAnimation1", 0.5f);
            isActive = false;
        }
        else
        {
            animator.Play(animation2);
            Invoke("PlayAnimation3", 0.5f);
            isActive = true;
        }
    }

    private void PlayAnimation1()
    {
        animator.Play(animation1);
    }

    private void PlayAnimation3()
    {
        animator.Play(animation3);
    }

    public void ResetAnimation()
    {
        // isActive is left as it is, so the next Activate still follows the last toggled state.
        animator.Play(animation1);
    }
}

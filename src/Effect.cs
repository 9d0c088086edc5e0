/*
 * Sets a named trigger on the assigned Animator, so events such as button clicks can start its
 * transitions by name.
 */
using UnityEngine;

public class Effect : MonoBehaviour
{
    public Animator ani;
    
    public void buttons(string triggerName){
        ani.SetTrigger(triggerName);
    }
}

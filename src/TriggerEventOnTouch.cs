/*
 * Invokes every configured UnityEvent when a 2D trigger is entered by an object that carries a
 * DamageOnTouch component; any other collider is ignored.
 */
using UnityEngine;
using UnityEngine.Events;

using MoreMountains.TopDownEngine;

public class TriggerEventOnTouch : MonoBehaviour
{
    public UnityEvent[] Events;
    private BoxCollider2D _boxCollider2D;

    private void Awake()
    {
        _boxCollider2D = GetComponent<BoxCollider2D>();
        if (_boxCollider2D == null)
        {
            // A missing collider is only logged here, not added.
            Debug.LogError("No BoxCollider2D component found on this game object.");
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        var damageOnTouch = other.gameObject.GetComponent<DamageOnTouch>();

        if (damageOnTouch != null)
        {
            // Events run in array order, and an empty array does nothing.
            foreach (var touchEvent in Events)
            {
                touchEvent.Invoke();
            }
        }
    }
}

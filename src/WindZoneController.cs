using System.Collections.Generic;
using UnityEngine;

public class WindZoneController : MonoBehaviour
{
    public Vector2 windDirection; // The direction of the wind
    public float windForce;       // The strength of the wind
    public string[] affectedTags; // List of tags to apply the wind to

    /// <summary>
    /// Runs each physics step while a collider stays inside, so the push keeps building up.
    /// </summary>
    private void OnTriggerStay2D(Collider2D other)
    {
        foreach (var tag in affectedTags)
        {
            if (other.CompareTag(tag))
            {
                other.attachedRigidbody.AddForce(windDirection * windForce);
                // Stop at the first match so a collider with several listed tags is pushed once
                // per step.
                break;
            }
        
        }
    }
}

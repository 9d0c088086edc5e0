using MoreMountains.TopDownEngine;
using UnityEngine;

namespace MoreMountains.TopDownEngine
{
    public class WindZoneController : MonoBehaviour
    {
        public Vector2 windDirection;
        public float windForce;
        public string[] affectedTags;

        private void OnTriggerStay2D(Collider2D other)
        {
            foreach (string tag in affectedTags)
            {

                if (other.CompareTag(tag))
                {
                    CharacterDash2D characterDash = other.GetComponent<CharacterDash2D>();

                    if (characterDash != null && characterDash.IsDashing)
                    {
                        // Dashing characters get no push; breaking also skips the remaining tags.
                        break;
                    }

                    Rigidbody2D rb = other.attachedRigidbody;
                    // The collider must belong to a Rigidbody2D, on its object or a parent.
                    // windDirection is not normalized: (2, 0) with windForce 3 pushes with 6.
                    rb.AddForce(windDirection * windForce);
                    return;
                }
            }
        }
    }
}

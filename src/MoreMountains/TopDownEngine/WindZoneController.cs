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

                    Rigidbody2D rb = other.GetComponent<Rigidbody2D>();
                    // The collider's object must carry a Rigidbody2D. windDirection is not
                    // normalized: (2, 0) with windForce 3 pushes with 6.
                    rb.AddForce(windDirection * windForce);
                    return;
                }
            }
        }
    }
}

using UnityEngine;

namespace MoreMountains.TopDownEngine
{
    /// <summary>
    /// A projectile that moves towards a target it detects within its range.
    /// </summary>
    [AddComponentMenu("TopDown Engine/Weapons/MagneticProjectile2D")]
    public class MagneticProjectile2D : Projectile
    {
        [Header("Magnetic Properties")]
        [Tooltip("Tag of the target object to attract towards")]
        public string TargetTag;

        [Tooltip("Range within which the target is detected")]
        public float DetectionRange;

        [Tooltip("Delay before starting to detect the target")]
        public float DetectionDelay;

        [Tooltip("Speed at which the projectile moves towards the target")]
        public float MagneticSpeed;

        private bool _isMagnetActive = false;
        private Transform _target;

        /// <summary>
        /// Overrides the base OnEnable method to add a delay before activating magnetism.
        /// </summary>
        protected override void OnEnable()
        {
            // Reset after the base setup so a re-enabled projectile starts with no target and
            // magnetism off until the delay elapses.
            base.OnEnable();
            _isMagnetActive = false;
            _target = null;
            StartCoroutine(ActivateMagnetism());
        }

        /// <summary>
        /// Coroutine to activate magnetism after a delay.
        /// </summary>
        /// <returns>The coroutine waiting for delay.</returns>
        private System.Collections.IEnumerator ActivateMagnetism()
        {
            yield return new WaitForSeconds(DetectionDelay);
            _isMagnetActive = true;
        }

        /// <summary>
        /// Overrides the base FixedUpdate method to handle targeting and magnetic movement.
        /// </summary>
        protected override void FixedUpdate()
        {
            if (_shouldMove)
            {
                // A destroyed target compares equal to null in Unity, so the search runs again;
                // with no target, base movement resumes.
                if (_isMagnetActive && _target == null)
                {
                    FindTarget();
                }

                if (_target != null)
                {
                    MoveTowardsTarget();
                }
                else
                {
                    base.FixedUpdate();
                }
            }
        }

        /// <summary>
        /// Finds the target within detection range.
        /// </summary>
        private void FindTarget()
        {
            Collider2D[] hits = Physics2D.OverlapCircleAll(transform.position, DetectionRange);
            foreach (Collider2D hit in hits)
            {
                // Takes the first tagged collider the overlap returns, not necessarily the
                // nearest.
                if (hit.CompareTag(TargetTag))
                {
                    _target = hit.transform;
                    break;
                }
            }
        }

        /// <summary>
        /// Moves the projectile towards the target.
        /// </summary>
        private void MoveTowardsTarget()
        {
            Vector3 direction = (_target.position - transform.position).normalized;
            // Runs from FixedUpdate, so deltaTime is the fixed step: MagneticSpeed 50 at 0.02 s
            // gives 50 / 10 * 0.02 = 0.1 units per step.
            _movement = direction * (MagneticSpeed / 10) * Time.deltaTime;

            // Without a Rigidbody2D the projectile only turns and does not move.
            if (_rigidBody2D != null)
            {
                _rigidBody2D.MovePosition(transform.position + _movement);
            }
            transform.right = direction;
        }
    }
}

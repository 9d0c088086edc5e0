// Stand-in for TopDown Engine's MoreMountains.TopDownEngine.Projectile.
using UnityEngine;

namespace MoreMountains.TopDownEngine
{
    /// <summary>
    /// A projectile that flies along Direction at Speed from the moment it is enabled.
    /// </summary>
    public class Projectile : MonoBehaviour
    {
        public float Speed = 0f;
        public Vector3 Direction = Vector3.right;

        protected bool _shouldMove;
        protected Vector3 _movement;
        protected Rigidbody2D _rigidBody2D;

        protected virtual void Awake()
        {
            _rigidBody2D = GetComponent<Rigidbody2D>();
        }

        protected virtual void OnEnable()
        {
            _shouldMove = true;
        }

        protected virtual void FixedUpdate()
        {
            if (_shouldMove)
            {
                Movement();
            }
        }

        /// <summary>
        /// Speed is in tenths of a unit per second, as MagneticProjectile2D moves; the body moves in the physics step.
        /// </summary>
        protected virtual void Movement()
        {
            _movement = Direction * (Speed / 10) * Time.deltaTime;
            if (_rigidBody2D != null)
            {
                _rigidBody2D.MovePosition(transform.position + _movement);
            }
            else
            {
                transform.position += _movement;
            }
        }
    }
}

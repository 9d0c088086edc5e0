// Stand-in for Unity's UnityEngine.Collision2D: what OnCollision*2D receives about the other collider.
namespace UnityEngine
{
    public class Collision2D
    {
        internal Collision2D(Collider2D collider, Collider2D otherCollider, ContactPoint2D[] contacts)
        {
            this.collider = collider;
            this.otherCollider = otherCollider;
            this.contacts = contacts;
        }

        // The other object's collider; otherCollider is the receiver's own.
        public Collider2D collider { get; }
        public Collider2D otherCollider { get; }
        public GameObject gameObject => collider.gameObject;
        public ContactPoint2D[] contacts { get; }
    }
}

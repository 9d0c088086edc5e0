// Stand-in for Unity's UnityEngine.Collision2D: what OnCollision*2D receives about the other collider.
namespace UnityEngine
{
    public class Collision2D
    {
        private readonly Collider2D collider;

        // collider: the other object's collider.
        internal Collision2D(Collider2D collider, ContactPoint2D[] contacts)
        {
            this.collider = collider;
            this.contacts = contacts;
        }

        public GameObject gameObject => collider.gameObject;
        public ContactPoint2D[] contacts { get; }
    }
}

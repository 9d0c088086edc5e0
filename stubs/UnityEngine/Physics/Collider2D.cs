// Stand-in for Unity's UnityEngine.Collider2D: the base of 2D colliders (trigger flag, offset, enabled).
namespace UnityEngine
{
    public abstract class Collider2D : Behaviour
    {
        private bool m_IsTrigger;
        private Vector2 m_Offset;

        public bool isTrigger
        {
            get { return m_IsTrigger; }
            set { m_IsTrigger = value; }
        }

        public Vector2 offset
        {
            get { return m_Offset; }
            set { m_Offset = value; }
        }

        // The body the collider belongs to: on its object or a parent.
        public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>();

        // The collider's axis-aligned box in world space.
        internal abstract void GetBox(out Vector2 min, out Vector2 max);
    }
}

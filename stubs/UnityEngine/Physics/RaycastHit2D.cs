// Stand-in for Unity's UnityEngine.RaycastHit2D: the result of a 2D line query; true when something was hit.
namespace UnityEngine
{
    public struct RaycastHit2D
    {
        internal RaycastHit2D(Collider2D collider)
        {
            this.collider = collider;
        }

        public Collider2D collider { get; }

        public static implicit operator bool(RaycastHit2D hit)
        {
            return hit.collider != null;
        }
    }
}

// Stand-in for Unity's UnityEngine.ContactPoint2D: where two 2D colliders touch.
namespace UnityEngine
{
    public struct ContactPoint2D
    {
        internal ContactPoint2D(Vector2 normal)
        {
            this.normal = normal;
        }

        // Points away from the other collider.
        public Vector2 normal { get; }
    }
}

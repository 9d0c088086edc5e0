// Stand-in for Unity's UnityEngine.Collider: the base of 3D colliders (enabled, trigger flag).
namespace UnityEngine
{
    public abstract class Collider : Component
    {
        private bool m_Enabled = true;
        private bool m_IsTrigger;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public bool isTrigger
        {
            get { return m_IsTrigger; }
            set { m_IsTrigger = value; }
        }

        // The collider's axis-aligned box in world space.
        internal abstract void GetBox(out Vector3 min, out Vector3 max);
    }
}

// Stand-in for Unity's UnityEngine.BoxCollider: a 3D box of size around its position, scaled by its transform (rotation ignored).
using System;

namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        private Vector3 m_Size = Vector3.one;

        public Vector3 size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        internal override void GetBox(out Vector3 min, out Vector3 max)
        {
            Vector3 half = Vector3.Scale(m_Size, transform.lossyScale) / 2f;
            half = new Vector3(Math.Abs(half.x), Math.Abs(half.y), Math.Abs(half.z));
            min = transform.position - half;
            max = transform.position + half;
        }
    }
}

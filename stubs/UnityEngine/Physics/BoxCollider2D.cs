// Stand-in for Unity's UnityEngine.BoxCollider2D: a box of size at offset, scaled by its transform (rotation ignored).
using System;

namespace UnityEngine
{
    public class BoxCollider2D : Collider2D
    {
        private Vector2 m_Size = Vector2.one;

        public Vector2 size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        internal override void GetBox(out Vector2 min, out Vector2 max)
        {
            Vector2 scale = transform.lossyScale;
            Vector2 center = (Vector2)transform.position + Vector2.Scale(offset, scale);
            Vector2 half = Vector2.Scale(m_Size, scale) / 2f;
            half = new Vector2(Math.Abs(half.x), Math.Abs(half.y));
            min = center - half;
            max = center + half;
        }
    }
}

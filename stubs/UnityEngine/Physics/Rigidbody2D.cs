// Stand-in for Unity's UnityEngine.Rigidbody2D: a top-down body (no gravity) that the physics step moves.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        private float m_Mass = 1f;
        private Vector2 m_Velocity;
        private bool m_HasMove;
        private Vector2 m_Move;

        public Vector2 velocity
        {
            get { return m_Velocity; }
            set { m_Velocity = value; }
        }

        public float mass
        {
            get { return m_Mass; }
            set { m_Mass = value; }
        }

        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }

        // The body goes there at the next physics step.
        public void MovePosition(Vector2 position)
        {
            m_Move = position;
            m_HasMove = true;
        }

        // Unity's default mode, ForceMode2D.Force: the force acts over one fixed step.
        public void AddForce(Vector2 force)
        {
            m_Velocity += force * Time.fixedDeltaTime / m_Mass;
        }

        internal void Step(float step)
        {
            if (m_HasMove)
            {
                m_HasMove = false;
                position = m_Move;
            }
            else if (m_Velocity != Vector2.zero)
            {
                position += m_Velocity * step;
            }
        }
    }
}
